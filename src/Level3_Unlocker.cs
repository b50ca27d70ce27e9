/*
 * When an object tagged Player collides with this 2D object, saves SavedLevel3 as 3 and loads the
 * Menu scene after a zero-second wait.
 */
using UnityEngine;
using System.Collections;

public class Level3_Unlocker : MonoBehaviour
{
    public Level3_Unlocker() { }

    public IEnumerator OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
            yield return (new WaitForSeconds(0));
            Application.LoadLevel("Menu");
        }
    }
}
