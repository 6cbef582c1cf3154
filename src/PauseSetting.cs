/*
 * Handles the in-game pause menu. Pausing shows a Unity Ads video if one is ready and re-shows the
 * top-right banner when ads are not unlocked, then slows time and swaps the driving canvas for the
 * pause canvas. Every exit path restores Time.timeScale to 1, since the scale is global and would
 * otherwise carry into the next scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class PauseSetting : MonoBehaviour
{
	public Canvas RCCCanvas,pauseCanvas,QuitCanvas;
	public AudioSource button,FirstAudio;
	void Update ()
	{
		
	}

	void Start ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			FirstAudio.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			admob.Admob.Instance ().removeBanner ("defaultBanner");
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
	}

	public void pause ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (PlayerPrefs.GetInt ("ADSUNLOCK") == 0) {
			if (Advertisement.IsReady ()) {
				Advertisement.Show ();
			}
			admob.Admob.Instance ().removeBanner ("defaultBanner");
			admob.Admob.Instance ().showBannerRelative (admob.AdSize.Banner, admob.AdPosition.TOP_RIGHT, 0, "defaultBanner");	
		}
		// A tiny scale rather than 0 keeps time almost still; at 0.0001, one real second advances
		// game time by a tenth of a millisecond.
		Time.timeScale = 0.0001f;
		RCCCanvas.enabled = false;
		pauseCanvas.enabled = true;
	}

	public void Restart ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
	}

	public void Resume ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		
		Time.timeScale = 1f;
		RCCCanvas.enabled = true;
		pauseCanvas.enabled = false;
	}

	public void MainMenu ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel ("Loading");
	}

	public void YesBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1f;
		PlayerPrefs.SetInt ("DestroyBackground", 1);
		Application.LoadLevel ("StartScreen");
	}
		
	public void NoBtn ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1f;
		QuitCanvas.enabled = false;
	}
		
}
