/*
 * Loads the Menu scene when a left click's ray from the main camera hits a collider named
 * MenuButton within 20 units.
 */
using UnityEngine;

public class Menubutton : MonoBehaviour
{
    public void Start() { }

    public void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, 20) && (hit.collider.name == "MenuButton"))
                Application.LoadLevel("Menu");
        }
    }
}
