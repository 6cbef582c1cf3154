/*
 * Drives a level-select screen. On start it shows a banner unless ads are unlocked, raises the
 * stored unlock count to at least the last chosen level, and enables the matching level buttons.
 * Each LevelN handler plays the click sound when sound is on, stores N under LevelNumber, sets
 * levelNumberDesert to 0, shows the loading canvas and loads the Game scene. LevelInstr and
 * TimeTrail read LevelNumber back to choose the level's instructions and timer.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LevelSetting : MonoBehaviour
{
	int LevelNumber, lockNumb, levelNumberDesert, lockNumbDesert;
	/// <summary>
	/// Level buttons in order; index i is enabled once lockNumb exceeds i + 1.
	/// </summary>
	public GameObject[] btn;
	public AudioSource button;
	public Canvas loading;

	void Start ()
	{
		// ADSUNLOCK left at 0, its default when never stored, means ads are shown; any other value
		// skips them here and in LoadLevelADs.
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}		
		// lockNumb only grows: picking level 5 when lockNumb is 3 raises it to 5, while picking
		// level 2 leaves it at 3.
		if (PlayerPrefs.GetInt ("lockNumb") < PlayerPrefs.GetInt ("LevelNumber")) {
			PlayerPrefs.SetInt ("lockNumb", PlayerPrefs.GetInt ("LevelNumber"));
		}
		// Enables btn[0] through btn[lockNumb - 2]; with lockNumb 5 the loop runs i = 0 to 3, so
		// four buttons become clickable, and with lockNumb 0 or 1 none do. Buttons the loop does
		// not reach keep their scene state.
		for (int i = 0; i < PlayerPrefs.GetInt ("lockNumb") - 1; i++) {
			btn [i].GetComponent<Button> ().interactable = true;
		}
	}

	void Update ()
	{
	
	}

	/// <summary>
	/// Shows an interstitial only if one is ready and queues the next one either way. It then swaps
	/// the small banner for a medium rectangle under the same "defaultBanner" id.
	/// </summary>
	public void LoadLevelADs ()
	{	

		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			if (admob.Admob.Instance ().isInterstitialReady ()) {
				admob.Admob.Instance ().showInterstitial ();
			}
			admob.Admob.Instance ().loadInterstitial ();
			admob.Admob.Instance ().removeBanner ("defaultBanner");
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.MediumRectangle, admob.AdPosition.TOP_CENTER, 0, "defaultBanner");
		}
	}

	public void Level1 ()
	{
		// SoundOnOff 0 means sound is on, the same meaning PlayScreen's toggle uses.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 1);
		// Clears levelNumberDesert so only LevelNumber holds a level choice when the Game scene
		// loads.
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	/// <summary>
	/// Same steps as Level1 with 2; each LevelN differs only in the number stored, so a new level
	/// needs its own handler wired to its button.
	/// </summary>
	public void Level2 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 2);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level3 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 3);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level4 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 4);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level5 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 5);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level6 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 6);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level7 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 7);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level8 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 8);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level9 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 9);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level10 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 10);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}


	public void Level11 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 11);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level12 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 12);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level13 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 13);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level14 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 14);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	public void Level15 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 15);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}

	/// <summary>
	/// 16 is the highest number stored here, matching the 1 to 16 range LevelInstr and TimeTrail
	/// check.
	/// </summary>
	public void Level16 ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		PlayerPrefs.SetInt ("LevelNumber", 16);
		PlayerPrefs.SetInt ("levelNumberDesert", 0);
		loading.enabled = true;
		Application.LoadLevel ("Game");
	}
}
