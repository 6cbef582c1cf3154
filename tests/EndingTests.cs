/*
 * Tests of the ending screen that load scenes, press buttons through Program's console commands
 * and read back objects, banners, PlayerPrefs and the text written to output. winorretry picks the
 * result layout, and the buttons and escape key lead to Game, Loading or StartScreen, with EnvNumb
 * choosing the level list that NextLevel opens. The ad tests count interstitials over repeated
 * loads and expect the ADSUNLOCK preference to suppress banners and ads through a whole
 * play-through.
 */
using UnityEngine;
using Xunit;

public class EndingTests : Play
{
	[Theory]
	[InlineData (1, "NextLevelButton", "ImageComplete", "TryAgainButton", "ImageFailed")]
	[InlineData (0, "TryAgainButton", "ImageFailed", "NextLevelButton", "ImageComplete")]
	public void EndingScreenShowsTheResultsButtonAndImage (int winorretry, string button, string image, string hiddenButton, string hiddenImage)
	{
		// 1 marks a win and 0 a retry; each case names the button and image that should show and
		// the pair that should stay hidden.
		PlayerPrefs.SetInt ("winorretry", winorretry);
		Engine.Load ("EndingScreen");
		Assert.True (Active (button) && Active (image) && !Active (hiddenButton) && !Active (hiddenImage));
		Assert.Equal ("300x250 BOTTOM_RIGHT", Banner ());
	}

	[Fact]
	public void EndingScreenButtonsAndEscapeLeaveForTheirScenes ()
	{
		Engine.Load ("EndingScreen");
		Run ("click EndingScreen.TryAgain");
		Assert.Equal ("Game", Engine.sceneName);
		Engine.Load ("EndingScreen");
		Run ("click EndingScreen.MainMenu");
		Assert.Equal ("Loading", Engine.sceneName);
		Engine.Load ("EndingScreen");
		Run ("key escape");
		Assert.Equal ("StartScreen", Engine.sceneName);
		Assert.False (On ("LevelCanvas"));
		// EnvNumb 1 sends NextLevel to the menu with the desert list open and the top banner back.
		PlayerPrefs.SetInt ("EnvNumb", 1);
		Engine.Load ("EndingScreen");
		Run ("click EndingScreen.NextLevel");
		Assert.Equal ("StartScreen", Engine.sceneName);
		Assert.True (On ("LevelCanvas") && Active ("LevelDesert"));
		Assert.Equal ("320x50 TOP_RIGHT", Banner ());
	}

	[Fact]
	public void AnInterstitialShowsOnEverySecondVisitOnlyWhenReady ()
	{
		admob.Admob.Instance ().loadInterstitial ();
		Engine.Load ("EndingScreen");
		Assert.DoesNotContain ("shown", output.ToString ());
		PlayerPrefs.SetInt ("winorretry", 1);
		Engine.Load ("EndingScreen");
		Assert.Contains ("[ad] AdMob interstitial shown", output.ToString ());
		Assert.True (admob.Admob.Instance ().isInterstitialReady ());
		// The even loads are the interstitial visits: the second shows AdMob's, the fourth is
		// expected to use the ready Unity Ads video instead and clear its readiness, and the sixth
		// finds AdMob not ready, so AdMob's appears exactly once.
		Engine.Load ("EndingScreen");
		UnityEngine.Advertisements.Advertisement.ready = true;
		Engine.Load ("EndingScreen");
		Assert.False (UnityEngine.Advertisements.Advertisement.IsReady ());
		admob.Admob.Instance ().interstitialReady = false;
		Engine.Load ("EndingScreen");
		Engine.Load ("EndingScreen");
		Assert.Single (System.Text.RegularExpressions.Regex.Matches (output.ToString (), "AdMob interstitial shown"));
		Assert.True (admob.Admob.Instance ().isInterstitialReady ());
	}

	[Fact]
	public void WithAdsRemovedNoBannerOrAdIsShown ()
	{
		PlayerPrefs.SetInt ("ADSUNLOCK", 1);
		admob.Admob.Instance ().loadInterstitial ();
		Engine.Load ("StartScreen");
		// With ads removed, a path through menu, ending, next level, race and pause should leave
		// no banner and the loaded interstitial unshown.
		Run ("click PlayScreen.forestEnvior", "click LevelSetting.LoadLevelADs");
		Engine.Load ("EndingScreen");
		Engine.Load ("EndingScreen");
		Run ("click EndingScreen.NextLevel");
		Race (1);
		Run ("click PauseSetting.pause");
		Assert.Empty (admob.Admob.Instance ().banners);
		Assert.True (admob.Admob.Instance ().isInterstitialReady ());
	}
}
