/*
 * Runs the menu scene's canvas flow: start canvas, then vehicle (TruckCanvas), then environment,
 * then the level list showing either the desert or the forest level group, with a back button for
 * each step and a quit prompt. The sound choice lives in PlayerPrefs under SoundOnOff (0 on, 1
 * off), and most handlers play the click only when it is 0. When ads are not unlocked, moving
 * between screens removes and re-adds the top-right banner under the same id.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class PlayScreen : MonoBehaviour
{
	public Canvas StartCanvas, LevelCanvas, QuitCanvas, LoadingCanvas, TruckCanvas, EnviorCanvas;
	static int SoundOnOff;
	public AudioSource button;
	public GameObject soundon, soundoff;
	public GameObject LevelForest, LevelDesert;
	
	void Start ()
	{
		SoundOnOff = 0;	
		// Writes the stored value back to itself; GetInt yields 0 for a missing key, so on a first
		// run SoundOnOff ends up stored as 0, sound on.
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt ("SoundOnOff"));
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (true);
			soundoff.SetActive (false);
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
		}
		// When EndingScreen.openLevelList is true it is cleared, so later visits open the start
		// canvas. EnvNumb 1 shows the desert group and 0 the forest group; any other value enables
		// neither the groups nor the level canvas.
		if (EndingScreen.openLevelList) {
			EndingScreen.openLevelList = false;
			if (PlayerPrefs.GetInt ("EnvNumb") == 1) {
				LevelCanvas.enabled = true;
				LevelForest.SetActive (false);
				LevelDesert.SetActive (true);
			} else if (PlayerPrefs.GetInt ("EnvNumb") == 0) {
				LevelCanvas.enabled = true;
				LevelDesert.SetActive (false);
				LevelForest.SetActive (true);
			}
			
		} else {
			ShowStart ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			// Removes whatever banner holds defaultBanner, such as the medium rectangle from
			// LevelSetting.LoadLevelADs, before showing the small top-right one.
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}

	}

	/// <summary>
	/// Hides every other canvas so the quit prompt is the only one enabled; NoBtn then returns to
	/// the start canvas, not to the screen that was open.
	/// </summary>
	public void exit ()
	{
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = false;
		LevelCanvas.enabled = false;
		TruckCanvas.enabled = false;
		EnviorCanvas.enabled = false;
		QuitCanvas.enabled = true;


	}

	void Update ()
	{
	}

	void ShowStart ()
	{
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = true;
		
	}

	public void YesBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.Quit ();
	}

	public void NoBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		QuitCanvas.enabled = false;
		StartCanvas.enabled = true;
	}

	public void play ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		StartCanvas.enabled = false;
		TruckCanvas.enabled = true;
	}

	public void LevelbackBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
		EnviorCanvas.enabled = true;
		LevelCanvas.enabled = false;
	}

	public void TruckbackBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		StartCanvas.enabled = true;
		TruckCanvas.enabled = false;
	}

	public void EnviorbackBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
		TruckCanvas.enabled = true;
		EnviorCanvas.enabled = false;
	}

	public void Rate ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.offroad.game");
	}

	public void MoreGames ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void SandEnvior ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
		// EnvNumb records the environment (1 desert, 0 forest) so Start can reopen the same level
		// group when the list is opened directly.
		PlayerPrefs.SetInt ("EnvNumb", 1);
		EnviorCanvas.enabled = false;
		LevelCanvas.enabled = true;
		LevelDesert.SetActive (true);
		LevelForest.SetActive (false);
	}

	public void forestEnvior ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
		PlayerPrefs.SetInt ("EnvNumb", 0);
		EnviorCanvas.enabled = false;
		LevelCanvas.enabled = true;
		LevelForest.SetActive (true);
		LevelDesert.SetActive (false);
	}

	/// <summary>
	/// Unlike the other handlers, this one plays no click sound.
	/// </summary>
	public void JeepSelectBtn ()
	{
		TruckCanvas.enabled = false;
		EnviorCanvas.enabled = true;
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");	
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
	}

	/// <summary>
	/// Toggles SoundOnOff between 0 and 1 and swaps the on and off icons; the click plays only when
	/// sound is turned back on. A stored value other than 0 or 1 matches neither branch, so the
	/// toggle does nothing.
	/// </summary>
	public void soud ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
			PlayerPrefs.SetInt ("SoundOnOff", 1);
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			button.Play ();
			soundon.SetActive (true);
			soundoff.SetActive (false);
			PlayerPrefs.SetInt ("SoundOnOff", 0);
		}
	}
}
