/*
 * Sets up a race scene once at start from two saved level keys: "LevelNumber" for the forest pack
 * and "levelNumberDesert" for the desert pack. The group of four a level falls in picks the one
 * player car left active. The level's place within its group adds extras: the second level turns
 * on the four elimination points, and the third switches off three of the four AI rivals. Every
 * choice tests the forest key first, so the desert key counts only when the forest key matches
 * none of the listed numbers.
 */
using UnityEngine;

public class GameManagement : MonoBehaviour
{
    /// <summary>
    /// Player car variants; each matched level group switches one of these on and the other three
    /// off.
    /// </summary>
    public GameObject CarBlue, CarLightBlue, CarRed, CarGreen;
    /// <summary>
    /// AI rivals; Start only ever switches these off, so on other levels they keep the active state
    /// the scene gave them.
    /// </summary>
    public GameObject YellowAI,GreyAI,OffRoadAI,RedAI;
    /// <summary>
    /// Turned on together on levels 2, 6, 10 and 14 of either pack; nothing in this class turns
    /// them off.
    /// </summary>
    public GameObject elimationPt1,elimationPt2,elimationPt3,elimationPt4;

    void Awake()
    {
       
    }

    void Start ()
    {

        // PlayerPrefs.GetInt returns 0 for a key never set, and 0 matches no branch below.
        print("forest" +PlayerPrefs.GetInt("LevelNumber"));
        print("desert" + PlayerPrefs.GetInt("levelNumberDesert"));

        //Forest pack
        if (PlayerPrefs.GetInt("LevelNumber") == 1 || PlayerPrefs.GetInt("LevelNumber") == 2 || PlayerPrefs.GetInt("LevelNumber") == 3 || PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            // Levels 1–4 use the blue car. For example, forest level 3 lands here and also in the
            // single-rival block further down.
            CarBlue.SetActive(true);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(false);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5 || PlayerPrefs.GetInt("LevelNumber") == 6 || PlayerPrefs.GetInt("LevelNumber") == 7 || PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            // Levels 5–8 use the light blue car.
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(true);
            CarRed.SetActive(false);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9 || PlayerPrefs.GetInt("LevelNumber") == 10 || PlayerPrefs.GetInt("LevelNumber") == 11 || PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(true);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13 || PlayerPrefs.GetInt("LevelNumber") == 14 || PlayerPrefs.GetInt("LevelNumber") == 15 || PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            // Levels 13–16 use the green car. A key below 1 or above 16 matches no group and
            // leaves the cars as the scene set them.
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(false);
            CarGreen.SetActive(true);
        }


        //Desert Pack

        else if (PlayerPrefs.GetInt("levelNumberDesert") == 1 || PlayerPrefs.GetInt("levelNumberDesert") == 2 || PlayerPrefs.GetInt("levelNumberDesert") == 3 || PlayerPrefs.GetInt("levelNumberDesert") == 4)
        {
            // Reached only when the forest key is outside 1–16; the desert key then picks the car
            // by the same groups of four.
            CarBlue.SetActive(true);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(false);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 5 || PlayerPrefs.GetInt("levelNumberDesert") == 6 || PlayerPrefs.GetInt("levelNumberDesert") == 7 || PlayerPrefs.GetInt("levelNumberDesert") == 8)
        {
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(true);
            CarRed.SetActive(false);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 9 || PlayerPrefs.GetInt("levelNumberDesert") == 10 || PlayerPrefs.GetInt("levelNumberDesert") == 11 || PlayerPrefs.GetInt("levelNumberDesert") == 12)
        {
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(true);
            CarGreen.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 13 || PlayerPrefs.GetInt("levelNumberDesert") == 14 || PlayerPrefs.GetInt("levelNumberDesert") == 15 || PlayerPrefs.GetInt("levelNumberDesert") == 16)
        {
            CarBlue.SetActive(false);
            CarLightBlue.SetActive(false);
            CarRed.SetActive(false);
            CarGreen.SetActive(true);
        }


        //Forest Pack
        if (PlayerPrefs.GetInt("LevelNumber") == 2 || PlayerPrefs.GetInt("LevelNumber") == 6 || PlayerPrefs.GetInt("LevelNumber") == 10 || PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            // The second level of each group, where the level mod 4 is 2; for example, 10 mod 4 =
            // 2.
            elimationPt1.SetActive(true);
            elimationPt2.SetActive(true);
            elimationPt3.SetActive(true);
            elimationPt4.SetActive(true);
        }

        //Desert Pack
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 2 || PlayerPrefs.GetInt("levelNumberDesert") == 6 || PlayerPrefs.GetInt("levelNumberDesert") == 10 || PlayerPrefs.GetInt("levelNumberDesert") == 14)
        {
            // Checked only when the forest key is not 2, 6, 10 or 14.
            elimationPt1.SetActive(true);
            elimationPt2.SetActive(true);
            elimationPt3.SetActive(true);
            elimationPt4.SetActive(true);
        }

        //Forest Pack
        if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            // Third levels keep one rival each: level 3 leaves GreyAI, 7 leaves YellowAI, 11
            // leaves OffRoadAI and 15 leaves RedAI, which is the rival its branch does not touch.
            YellowAI.SetActive(false);
            OffRoadAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            GreyAI.SetActive(false);
            OffRoadAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            YellowAI.SetActive(false);
            GreyAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            YellowAI.SetActive(false);
            GreyAI.SetActive(false);
            OffRoadAI.SetActive(false);
        }

        //Desert Pack
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 3)
        {
            // Desert third levels keep the same rival per level, but only when the forest key is
            // none of 3, 7, 11 or 15.
            YellowAI.SetActive(false);
            OffRoadAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 7)
        {
            GreyAI.SetActive(false);
            OffRoadAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 11)
        {
            YellowAI.SetActive(false);
            GreyAI.SetActive(false);
            RedAI.SetActive(false);
        }
        else if (PlayerPrefs.GetInt("levelNumberDesert") == 15)
        {
            YellowAI.SetActive(false);
            GreyAI.SetActive(false);
            OffRoadAI.SetActive(false);
        }
    }

    void Update ()
    {
   
    }
}
