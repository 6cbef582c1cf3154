/*
 * Tests of the start menu that load StartScreen, press its buttons through Program's console
 * commands and check canvases, active objects, PlayerPrefs, audio and ad state. They cover moving
 * between the start, vehicle, terrain and level canvases, the sound toggle, quitting, store links,
 * the vehicle showcase, level unlocking from saved progress and the ad buttons. EnvNumb,
 * LevelNumber, levelNumberDesert and the lock counts in PlayerPrefs carry the chosen terrain and
 * level into the Game scene load.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuNavigationSwitchesCanvasesAndPutsUpTheBanner ()
	{
		Engine.Load ("StartScreen");
		Assert.True (On ("StartCanvas"));
		Assert.Equal ("320x50 TOP_RIGHT", Banner ());
		Run ("click PlayScreen.play");
		Assert.True (On ("TruckCanvas") && !On ("StartCanvas") && !On ("LevelCanvas"));
		Run ("click PlayScreen.JeepSelectBtn", "click PlayScreen.forestEnvior");
		// Clearing the banners proves that LevelbackBtn puts the top banner back itself.
		admob.Admob.Instance ().banners.Clear ();
		Run ("click PlayScreen.LevelbackBtn");
		Assert.True (On ("EnviorCanvas") && !On ("LevelCanvas"));
		Assert.Equal ("320x50 TOP_RIGHT", Banner ());
		Run ("click PlayScreen.EnviorbackBtn");
		Assert.True (On ("TruckCanvas") && !On ("EnviorCanvas"));
		Run ("click PlayScreen.TruckbackBtn");
		Assert.True (On ("StartCanvas") && !On ("TruckCanvas"));
		Run ("click PlayScreen.JeepSelectBtn");
		Assert.True (On ("EnviorCanvas"));
		Run ("click PlayScreen.SandEnvior");
		Assert.True (On ("LevelCanvas") && !On ("EnviorCanvas") && Active ("LevelDesert") && !Active ("LevelForest"));
		// SandEnvior stores terrain 1 and forestEnvior terrain 0 in EnvNumb, and each shows only
		// its own level list.
		Assert.Equal (1, PlayerPrefs.GetInt ("EnvNumb"));
		Run ("click PlayScreen.LevelbackBtn", "click PlayScreen.forestEnvior");
		Assert.True (Active ("LevelForest") && !Active ("LevelDesert"));
		Assert.Equal (0, PlayerPrefs.GetInt ("EnvNumb"));
	}

	[Fact]
	public void AfterNextLevelTheMenuOpensTheLastTerrainsLevelList ()
	{
		PlayerPrefs.SetInt ("EnvNumb", 1);
		// The static flag set by the ending screen makes the next menu load open the level list
		// directly, and the load clears it so it acts once.
		EndingScreen.openLevelList = true;
		Engine.Load ("StartScreen");
		Assert.True (On ("LevelCanvas") && !On ("StartCanvas") && Active ("LevelDesert") && !Active ("LevelForest"));
		Assert.False (EndingScreen.openLevelList);
	}

	[Fact]
	public void SoundToggleFlipsTheSettingAndTheIcons ()
	{
		Engine.Load ("StartScreen");
		// Loading the menu writes SoundOnOff even when it was never set.
		Assert.True (PlayerPrefs.values.ContainsKey ("SoundOnOff"));
		// soud flips SoundOnOff; 1 means sound off, showing the SoundOff icon and leaving the
		// click source silent, and 0 turns sound back on.
		Run ("click PlayScreen.soud");
		Assert.Equal (1, PlayerPrefs.GetInt ("SoundOnOff"));
		Assert.True (Active ("SoundOff") && !Active ("SoundOn"));
		Assert.False (Part<AudioSource> ("ButtonSound").isPlaying);
		Run ("click PlayScreen.soud");
		Assert.Equal (0, PlayerPrefs.GetInt ("SoundOnOff"));
		Assert.True (Active ("SoundOn") && !Active ("SoundOff"));
		Assert.True (Part<AudioSource> ("ButtonSound").isPlaying);
	}

	[Fact]
	public void SoundOffPlaysNoClickAndStopsTheMusic ()
	{
		Engine.Load ("StartScreen");
		// The short wait lets the music start before the toggle.
		Run ("wait 0.1");
		Assert.True (Part<AudioSource> ("Music").isPlaying);
		// With sound off, neither the menu clicks nor Rate play the click sound, and the music
		// stops.
		Run ("click PlayScreen.soud", "click PlayScreen.play", "click Bus_Selection.left", "click PlayScreen.Rate");
		Assert.False (Part<AudioSource> ("ButtonSound").isPlaying);
		Assert.False (Part<AudioSource> ("Music").isPlaying);
	}

	[Fact]
	public void QuitAsksFirstAndNoGoesBack ()
	{
		Engine.Load ("StartScreen");
		Run ("click PlayScreen.play", "click PlayScreen.exit");
		Assert.True (On ("QuitCanvas") && !On ("StartCanvas") && !On ("LevelCanvas"));
		Run ("click PlayScreen.NoBtn");
		Assert.True (On ("StartCanvas") && !On ("QuitCanvas"));
		Assert.False (Engine.quit);
		// YesBtn sets Engine.quit, which ends Program.Main's loop.
		Run ("click PlayScreen.exit", "click PlayScreen.YesBtn");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void RateAndMoreGamesOpenTheStore ()
	{
		Engine.Load ("StartScreen");
		// Both buttons open store pages, which appear in output as [url] lines.
		Run ("click PlayScreen.Rate", "click PlayScreen.MoreGames");
		Assert.Contains ("[url] https://play.google.com/store/apps/details?id=com.example.offroad.game", output.ToString ());
		Assert.Contains ("[url] https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString ());
	}

	[Fact]
	public void VehicleShowcaseStepsWithinTheFourAndTurns ()
	{
		Engine.Load ("StartScreen");
		Assert.True (Active ("Vehicle0") && !Active ("Vehicle1") && !Active ("SelectButton"));
		Run ("wait 0.1");
		Assert.True (Active ("SelectButton"));
		// Left counts up and stops at Vehicle3: four presses from 0 give 1, 2, 3, 3; Right counts
		// down and stops at Vehicle0, so 3 to 2 to 1, then 1 to 0 to 0.
		Run ("click Bus_Selection.left", "click Bus_Selection.left", "click Bus_Selection.left", "click Bus_Selection.left");
		Assert.True (Active ("Vehicle3") && !Active ("Vehicle2") && !Active ("Vehicle0"));
		Run ("click Bus_Selection.Right", "click Bus_Selection.Right");
		Assert.True (Active ("Vehicle1") && !Active ("Vehicle3"));
		Run ("click Bus_Selection.Right", "click Bus_Selection.Right");
		Assert.True (Active ("Vehicle0") && !Active ("Vehicle1"));
		float before = Find ("Vehicle0").transform.eulerAngles.y;
		Run ("wait 0.5");
		// Half a second turns the shown vehicle 30 degrees about y, that is 60 degrees a second,
		// compared to two decimal places.
		Assert.Equal (before + 30f, Find ("Vehicle0").transform.eulerAngles.y, 2);
	}

	[Fact]
	public void ForestLevelListUnlocksUpToTheLastLevelAndStartsOne ()
	{
		// A saved LevelNumber of 4 sets lockNumb to 4, so buttons 2 to 4 unlock and 5 stays
		// locked.
		PlayerPrefs.SetInt ("LevelNumber", 4);
		Engine.Load ("StartScreen");
		Assert.Equal (4, PlayerPrefs.GetInt ("lockNumb"));
		Assert.True (Part<Button> ("LevelForestButton4").interactable);
		Assert.False (Part<Button> ("LevelForestButton5").interactable);
		PlayerPrefs.SetInt ("levelNumberDesert", 3);
		// Click calls Level9 by name, bypassing the button's lock; starting a forest level stores
		// 9 and resets levelNumberDesert to 0.
		Run ("click LevelSetting.Level9");
		Assert.Equal ("Game", Engine.sceneName);
		Assert.Equal (9, PlayerPrefs.GetInt ("LevelNumber"));
		Assert.Equal (0, PlayerPrefs.GetInt ("levelNumberDesert"));
	}

	[Fact]
	public void UnlocksNeverGoBackAndAMissingKeyUnlocksNothing ()
	{
		// A stored lockNumb of 6 above LevelNumber 2 is kept, so unlocks never shrink; with
		// levelNumberDesert absent, the desert list stays fully locked.
		PlayerPrefs.SetInt ("lockNumb", 6);
		PlayerPrefs.SetInt ("LevelNumber", 2);
		Engine.Load ("StartScreen");
		Assert.Equal (6, PlayerPrefs.GetInt ("lockNumb"));
		Assert.True (Part<Button> ("LevelForestButton6").interactable);
		Assert.False (Part<Button> ("LevelForestButton7").interactable);
		Assert.False (Part<Button> ("LevelDesertButton2").interactable);
	}

	[Fact]
	public void DesertLevelListUnlocksUpToTheLastLevelAndStartsOne ()
	{
		// The desert list mirrors the forest one through levelNumberDesert and lockNumbDesert, and
		// starting level 12 resets LevelNumber.
		PlayerPrefs.SetInt ("levelNumberDesert", 3);
		Engine.Load ("StartScreen");
		Assert.Equal (3, PlayerPrefs.GetInt ("lockNumbDesert"));
		Assert.True (Part<Button> ("LevelDesertButton3").interactable);
		Assert.False (Part<Button> ("LevelDesertButton4").interactable);
		Assert.False (Part<Button> ("LevelForestButton2").interactable);
		PlayerPrefs.SetInt ("LevelNumber", 5);
		Run ("click LevelSettingDesert.Level12");
		Assert.Equal ("Game", Engine.sceneName);
		Assert.Equal (12, PlayerPrefs.GetInt ("levelNumberDesert"));
		Assert.Equal (0, PlayerPrefs.GetInt ("LevelNumber"));
	}

	[Fact]
	public void LevelListAdsShowAReadyInterstitialAndSwapTheBanner ()
	{
		Engine.Load ("StartScreen");
		// No interstitial is ready on the first call, so none shows, though the banner changes to
		// 300x250 TOP_CENTER; by the desert call one is expected ready and shown, with another
		// left ready.
		Run ("click LevelSetting.LoadLevelADs");
		Assert.DoesNotContain ("interstitial shown", output.ToString ());
		Assert.Equal ("300x250 TOP_CENTER", Banner ());
		Run ("click LevelSettingDesert.LoadLevelADs");
		Assert.Contains ("[ad] AdMob interstitial shown", output.ToString ());
		Assert.True (admob.Admob.Instance ().isInterstitialReady ());
	}

	[Fact]
	public void AdButtonsShowNativeBannersAndOnlyReadyInterstitials ()
	{
		Engine.Load ("StartScreen");
		Run ("click MyAdsscript.OnNativeAdsssssss");
		// Each native banner is stored under its key as size, position and ad unit id.
		Assert.Equal ("280x80 TOP_RIGHT YOUR_ADMOB_NATIVE_AD_UNIT_ID_1", admob.Admob.Instance ().nativeBanners ["Native1"]);
		Assert.Equal ("280x250 BOTTOM_RIGHT YOUR_ADMOB_NATIVE_AD_UNIT_ID_2", admob.Admob.Instance ().nativeBanners ["Native3"]);
		// RemoveNative clears the native banners, and with nothing ready the three interstitial
		// buttons show nothing.
		Run ("click MyAdsscript.RemoveNative", "click MyAdsscript.OnUnity", "click MyAdsscript.Admob", "click MyAdsscript.OnHayzap");
		Assert.Empty (admob.Admob.Instance ().nativeBanners);
		Assert.DoesNotContain ("shown", output.ToString ());
		// Once Unity Ads reports ready, each of the three buttons is expected to show its
		// network's ad.
		UnityEngine.Advertisements.Advertisement.ready = true;
		Run ("click MyAdsscript.OnUnity", "click MyAdsscript.Admob", "click MyAdsscript.OnHayzap");
		Assert.Contains ("Unity Ads video shown", output.ToString ());
		Assert.Contains ("AdMob interstitial shown", output.ToString ());
		Assert.Contains ("Heyzap interstitial shown", output.ToString ());
	}
}
