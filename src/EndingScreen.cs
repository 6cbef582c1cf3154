/*
 * Drives the end-of-level screen. Start reads the saved winorretry flag to show either the retry
 * button and failure image (0) or the next button and completion image (1). While ADSUNLOCK is 0,
 * it shows a banner and, on alternate visits, a full-screen ad. Buttons play a click when sound is
 * on and then load another scene, and escape returns to the start screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using admob;

public class EndingScreen : MonoBehaviour {
	public GameObject tryBtn;
	public GameObject nextBtn;
	public GameObject imageFailed;
	public GameObject imageComplete;
	public GameObject loadImage;
	public AudioSource button;
	public static bool openLevelList=false;
    /// <summary>
    /// This is static, so it counts Start calls across scene loads for the life of the process.
    /// </summary>
    public static int visits = 0;
	// Use this for initialization
	void Start () {
        visits++;
	    if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
        {
            Admob.Instance().removeBanner("defaultBanner");
            Admob.Instance().showBannerRelative(AdSize.MediumRectangle, AdPosition.BOTTOM_RIGHT, 0, "defaultBanner");
          
        }

        if (PlayerPrefs.GetInt ("winorretry") == 0) {
			//If user lost try again
			tryBtn.SetActive(true);
			nextBtn.SetActive(false);
			imageFailed.SetActive(true);
			imageComplete.SetActive(false);
            // Shows an ad every second visit: visits goes 1 (no ad), then 2 (ad, reset to 0), then
            // 1, 2 and so on. Unity Ads is tried first and the AdMob interstitial otherwise, and a
            // new interstitial is requested either way.
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0 && visits > 1) {
             
                visits = 0;
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                }
                Admob.Instance().loadInterstitial();
            }
		} else if (PlayerPrefs.GetInt ("winorretry") == 1) {
			//If user win next level
			tryBtn.SetActive(false);
			nextBtn.SetActive(true);
			imageFailed.SetActive(false);
			imageComplete.SetActive(true);
            if (PlayerPrefs.GetInt("ADSUNLOCK") == 0 && visits > 1)
            {
                visits = 0;
                if (Advertisement.IsReady())
                {
                    Advertisement.Show();
                }
                else if (Admob.Instance().isInterstitialReady())
                {
                    Admob.Instance().showInterstitial();
                }
                Admob.Instance().loadInterstitial();
            }
		}
	}

	// Update is called once per frame
	void Update () {
		//If user press escape button go to main screen
		if (Input.GetKey ("escape")) {
			PlayerPrefs.SetInt("DestroyBackground",1);
			Application.LoadLevel ("StartScreen");
		}
	}
	
	public void MainMenu(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		PlayerPrefs.SetInt("DestroyBackground",1);
		Application.LoadLevel ("Loading");
		// LoadLevel does not end this method, so the loading image is still switched on after the
		// call.
		loadImage.SetActive (true);
	}
	
	public void TryAgain(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		Application.LoadLevel ("Game");
		loadImage.SetActive (true);
		
	}
	
	public void NextLevel(){
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play();
		}
		PlayerPrefs.SetInt("DestroyBackground",1);
		Application.LoadLevel ("StartScreen");
		// This is static, so the flag keeps its value through the switch to the start screen.
		openLevelList = true;
		if(PlayerPrefs.GetInt("ADSUNLOCK") == 0)
		{
			Admob.Instance().removeBanner("defaultBanner");
			Admob.Instance().showBannerRelative(AdSize.Banner, AdPosition.TOP_RIGHT, 0, "defaultBanner");
			
		}
	}
	
}
