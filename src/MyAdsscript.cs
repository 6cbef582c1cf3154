/*
 * Exposes public handlers that show or remove ads from AdMob, Unity Ads and Heyzap. The AdMob and
 * Heyzap interstitial handlers show an ad only when one is ready, then always request the next.
 * RemoveNative takes down both native banners by the names that OnNativeAdsssssss gives them.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using admob;
public class MyAdsscript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnNativeAdsssssss(){
		admob.Admob.Instance().showNativeBannerRelative(new AdSize(280,80), AdPosition.TOP_RIGHT, 0,"YOUR_ADMOB_NATIVE_AD_UNIT_ID_1", "Native1");

		// This second banner is named Native3, the name RemoveNative must match.
		admob.Admob.Instance().showNativeBannerRelative(new AdSize(280,250), AdPosition.BOTTOM_RIGHT, 0,"YOUR_ADMOB_NATIVE_AD_UNIT_ID_2", "Native3");

	}
	public void RemoveNative(){
		admob.Admob.Instance().removeNativeBanner("Native1");
		admob.Admob.Instance ().removeNativeBanner ("Native3");	


	}
	public void OnUnity(){

		if (Advertisement.IsReady())
			Advertisement.Show();
	
	}

	public void Admob(){
	
		if (admob.Admob.Instance().isInterstitialReady()) {
    		admob.Admob.Instance().showInterstitial();
   		}
		// Requested on every call, so one is ready for a later call.
		admob.Admob.Instance().loadInterstitial();
		
	}
	public void RewardedVideo(){
		
	}
	public void OnHayzap(){
	
		if ( Heyzap.HZInterstitialAd.IsAvailable() ) {

			Heyzap.HZInterstitialAd.Show();
		}
		Heyzap.HZInterstitialAd.fetch();
		
	}



}
