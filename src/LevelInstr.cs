/*
 * Picks the instruction image and the objective icon for the current level when the scene starts,
 * then hides the instruction image ten seconds later. Levels repeat in groups of four: 1, 5, 9 and
 * 13 get R1 with lap; 2, 6, 10 and 14 get R2 with knock; 3, 7, 11 and 15 get R3 with lap; and 4,
 * 8, 12 and 16 get R4 with time.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.Purchasing;

public class LevelInstr : MonoBehaviour
{
	public Image inst;
	public Sprite R1, R2, R3, R4;

	public Image kltimage;

	public Sprite knock, lap, time;

	void Start ()
	{
		// LevelNumber is tested before levelNumberDesert, so the desert checks only decide when
		// LevelNumber is outside 1 to 16; if neither key matches, both images keep their current
		// sprites.
		if (PlayerPrefs.GetInt ("LevelNumber") == 1 || PlayerPrefs.GetInt ("LevelNumber") == 5 || PlayerPrefs.GetInt ("LevelNumber") == 9 || PlayerPrefs.GetInt ("LevelNumber") == 13) {
		
			inst.sprite = R1;
			kltimage.sprite = lap;

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2 || PlayerPrefs.GetInt ("LevelNumber") == 6 || PlayerPrefs.GetInt ("LevelNumber") == 10 || PlayerPrefs.GetInt ("LevelNumber") == 14) {
		
			inst.sprite = R2;
			kltimage.sprite = knock;

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 3 || PlayerPrefs.GetInt ("LevelNumber") == 7 || PlayerPrefs.GetInt ("LevelNumber") == 11 || PlayerPrefs.GetInt ("LevelNumber") == 15) {
		
			inst.sprite = R3;
			kltimage.sprite = lap;

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 4 || PlayerPrefs.GetInt ("LevelNumber") == 8 || PlayerPrefs.GetInt ("LevelNumber") == 12 || PlayerPrefs.GetInt ("LevelNumber") == 16) {
		inst.sprite = R4;
		kltimage.sprite = time;

		} else if (PlayerPrefs.GetInt ("levelNumberDesert") == 1 || PlayerPrefs.GetInt ("levelNumberDesert") == 5 || PlayerPrefs.GetInt ("levelNumberDesert") == 9 || PlayerPrefs.GetInt ("levelNumberDesert") == 13) {
		
			inst.sprite = R1;
			kltimage.sprite = lap;

		} else if (PlayerPrefs.GetInt ("levelNumberDesert") == 2 || PlayerPrefs.GetInt ("levelNumberDesert") == 6 || PlayerPrefs.GetInt ("levelNumberDesert") == 10 || PlayerPrefs.GetInt ("levelNumberDesert") == 14) {
		
			inst.sprite = R2;
			kltimage.sprite = knock;

		} else if (PlayerPrefs.GetInt ("levelNumberDesert") == 3 || PlayerPrefs.GetInt ("levelNumberDesert") == 7 || PlayerPrefs.GetInt ("levelNumberDesert") == 11 || PlayerPrefs.GetInt ("levelNumberDesert") == 15) {
		
			inst.sprite = R3;
			kltimage.sprite = lap;

		} else if (PlayerPrefs.GetInt ("levelNumberDesert") == 4 || PlayerPrefs.GetInt ("levelNumberDesert") == 8 || PlayerPrefs.GetInt ("levelNumberDesert") == 12 || PlayerPrefs.GetInt ("levelNumberDesert") == 16) {
		inst.sprite = R4;
		kltimage.sprite = time;

		}
		// Invoke finds the method by its name string, so renaming func stops the ten-second hide
		// without any compile error.
		Invoke ("func", 10);
	}

	public void func ()
	{
		inst.gameObject.SetActive (false);
	}
		

	void Update ()
	{
	}
}
