/*
 * When an object tagged Player collides with this 2D object, saves SavedLevel4 as 4 and loads the
 * Menu scene after a zero-second wait.
 */
using UnityEngine;
using System.Collections;

public class Level4_Unlocker : MonoBehaviour
{
    public Level4_Unlocker() { }

    public IEnumerator OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject.tag == "Player")
        {
            PlayerPrefs.SetInt("SavedLevel4", 4);
            Debug.Log("SavedLevel = 4");
            yield return (new WaitForSeconds(0));
            Application.LoadLevel("Menu");
        }
    }
}
