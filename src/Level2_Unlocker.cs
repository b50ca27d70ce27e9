/*
 * When an object tagged Player collides with this 2D object, saves SavedLevel2 as 2 and loads the
 * Menu scene after a zero-second wait.
 */
using UnityEngine;
using System.Collections;

public class Level2_Unlocker : MonoBehaviour
{
    public Level2_Unlocker() { }

    public IEnumerator OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel2", 2);
            Debug.Log("SavedLevel = 2");
            yield return (new WaitForSeconds(0));
            Application.LoadLevel("Menu");
        }
    }
}
