/*
 * Shows a level-select menu for the desert levels, keeping all its state in PlayerPrefs. On start
 * it raises the stored unlock count to the last chosen level and enables that many level buttons,
 * less one. Each numbered level handler writes its level number and loads the "Game" scene, which
 * reads those keys. A later visit to this menu then sees a higher unlock count. A separate handler
 * shows AdMob ads unless ads have been unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using admob;
public class LevelSettingDesert: MonoBehaviour {
	int LevelNumber;
	int lockNumb;
	int levelNumberDesert;
	int lockNumbDesert;
	public GameObject[] btn;
	public AudioSource button;
	public Canvas loading;
	
	void Start () {


		// levelNumberDesert
		if(PlayerPrefs.GetInt("lockNumbDesert")<PlayerPrefs.GetInt("levelNumberDesert")){
			PlayerPrefs.SetInt("lockNumbDesert", PlayerPrefs.GetInt("levelNumberDesert"));
		}
		// Enables the first lockNumbDesert - 1 buttons. With lockNumbDesert at 4, i runs from 0 to
		// 2 and btn[0] to btn[2] become interactable. At 0 or 1 this loop enables nothing, so
		// buttons left non-interactable in the scene stay locked.
		for(int i=0; i<PlayerPrefs.GetInt("lockNumbDesert")-1; i++){
			btn[i].GetComponent<Button>().interactable = true;
		}

	}

	void Update () {
		

	}
	public void LoadLevelADs(){
		// Ads run only while ADSUNLOCK is 0, which is also what an unset key reads as.
		if (PlayerPrefs.GetInt("ADSUNLOCK") == 0) {
			// An interstitial is shown only when one is already loaded; otherwise this call just
			// requests one.
			if (Admob.Instance ().isInterstitialReady ()) {
				Admob.Instance ().showInterstitial ();
			}
			// Requests the next interstitial whether or not one was shown, so one can be ready
			// for the next call.
			Admob.Instance ().loadInterstitial ();

			// Removes any banner named defaultBanner, then shows a medium rectangle banner at top
			// center under that same name.
			Admob.Instance ().removeBanner ("defaultBanner");
			Admob.Instance ().showBannerRelative (AdSize.MediumRectangle, AdPosition.TOP_CENTER, 0, "defaultBanner");

		}
	}
	/// <summary>
	/// Every LevelN handler follows the same steps and differs only in the number it stores. It
	/// plays the click sound only when SoundOnOff is 0, then sets levelNumberDesert to N for the
	/// Game scene and for the unlock check in Start. It then resets LevelNumber to 0, enables the
	/// loading canvas and loads the Game scene by name.
	/// </summary>
	public void Level1(){

		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}
		PlayerPrefs.SetInt("levelNumberDesert", 1);
		// LevelNumber is cleared to 0 on each desert pick, alongside the desert level stored
		// above.
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;
		Application.LoadLevel("Game");
	}

	public void Level2(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}
		PlayerPrefs.SetInt("levelNumberDesert", 2);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
	}

	public void Level3(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 3);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
	}

	public void Level4(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 4);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
	}

	public void Level5(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 5);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level6(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
	}


		
		PlayerPrefs.SetInt("levelNumberDesert", 6);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level7(){
	
	if(PlayerPrefs.GetInt("SoundOnOff") == 0){
		button.Play();
	}

	
	PlayerPrefs.SetInt("levelNumberDesert", 7);
	PlayerPrefs.SetInt("LevelNumber", 0);
	loading.enabled = true;

	Application.LoadLevel("Game");
		}

	public void Level8(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 8);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level9(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 9);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
						}

	public void Level10(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 10);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level11(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 11);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}


	public void Level12(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 12);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level13(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 13);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level14(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 14);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level15(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 15);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		Application.LoadLevel("Game");
		}

	public void Level16(){
		
		if(PlayerPrefs.GetInt("SoundOnOff") == 0){
			button.Play();
		}

		
		PlayerPrefs.SetInt("levelNumberDesert", 16);
		PlayerPrefs.SetInt("LevelNumber", 0);
		loading.enabled = true;

		// Level16 is the highest handler. Start indexes btn up to lockNumbDesert - 2, so btn needs
		// at least lockNumbDesert - 1 entries.
		Application.LoadLevel("Game");
		}
	
}
