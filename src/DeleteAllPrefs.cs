/*
 * Erases all PlayerPrefs data on Start, including the SavedLevel keys the menu reads.
 */
using UnityEngine;

public class DeleteAllPrefs : MonoBehaviour
{
    public string Attention = "";

    public void Start()
    {
        PlayerPrefs.DeleteAll();
    }
}
