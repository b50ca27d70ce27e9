/*
 * Runs the level-select menu. Each frame, the levelReached values choose whether each level shows
 * its unlocked or locked GUITexture and whether its click collider is active. A left click then
 * loads the matching Cena scene when the ray hits a level collider. Each saved value unlocks the
 * next level: levelReached1 of 1 opens level 2, levelReached2 of 2 opens level 3, and
 * levelReached3 of 3 opens level 4.
 */
using UnityEngine;

public class MenuLevelLock : MonoBehaviour
{
    public GUITexture level1Unlocked;
    public GUITexture level1Locked;
    public GUITexture level2Unlocked;
    public GUITexture level2Locked;
    public GUITexture level3Unlocked;
    public GUITexture level3Locked;
    public GUITexture level4Unlocked;
    public GUITexture level4Locked;

    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public GameObject level4Collider;

    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;

    public void Update()
    {
        // 1 is the value Level1_Unlocker saves, so finishing level 1 unlocks level 2.
        if (levelReached1 == 1)
        {
            level1Unlocked.enabled = true;
            level1Locked.enabled = false;
            level1Collider.active = true;

            level2Unlocked.enabled = true;
            level2Locked.enabled = false;
            level2Collider.active = true;
        }
        else
            if (levelReached1 == 0)
            {
                level1Unlocked.enabled = true;
                level1Locked.enabled = false;
                level1Collider.active = true;

                level2Unlocked.enabled = false;
                level2Locked.enabled = true;
                level2Collider.active = false;
            }


        // Matches the 2 that Level2_Unlocker writes.
        if (levelReached2 == 2)
        {
            level3Unlocked.enabled = true;
            level3Locked.enabled = false;
            level3Collider.active = true;
        }
        else
            if (levelReached2 == 0)
            {
                level3Unlocked.enabled = false;
                level3Locked.enabled = true;
                level3Collider.active = false;
            }

        if (levelReached3 == 3)
        {
            level4Unlocked.enabled = true;
            level4Locked.enabled = false;
            level4Collider.active = true;
        }
        else
            if (levelReached3 == 0)
            {
                level4Unlocked.enabled = false;
                level4Locked.enabled = true;
                level4Collider.active = false;
            }




        // Deactivated collider objects cannot be hit by the ray, so only unlocked levels respond
        // to the click.
        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit = new RaycastHit();

            if (Physics.Raycast(ray, out hit, 20))
            {
                if (hit.collider.name == "Level1Collider") Application.LoadLevel("Cena1");
                if (hit.collider.name == "Level2Collider") Application.LoadLevel("Cena2");
                if (hit.collider.name == "Level3Collider") Application.LoadLevel("Cena3");
                if (hit.collider.name == "Level4Collider") Application.LoadLevel("Cena4");
            }
        }
    }

    /// <summary>
    /// Copies the four saved values into the fields. GetInt returns 0 for a missing key, which
    /// Update treats as locked.
    /// </summary>
    public void Main()
    {
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
    }

}
