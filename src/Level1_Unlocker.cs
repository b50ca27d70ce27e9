/*
 * When an object tagged Player collides with this 2D object, saves SavedLevel1 as 1 and loads the
 * Menu scene after a zero-second wait.
 */
using UnityEngine;
using System.Collections;

public class Level1_Unlocker : MonoBehaviour
{
    public Level1_Unlocker() { }

	public IEnumerator OnCollisionEnter2D (Collision2D other) {
        if (other.gameObject.tag == "Player") {
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Debug.Log("SavedLevel = 1");
            yield return (new WaitForSeconds(0));
            Application.LoadLevel("Menu");
        }
    }
}
