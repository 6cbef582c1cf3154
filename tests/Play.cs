using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game afresh: the engine's static state, the scripts' statics and the ad
// stand-ins are reset, and what the game prints is kept in output.
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter ();

	protected Play ()
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1f;
		Engine.quit = false;
		Engine.Out = output;
		EndingScreen.visits = 0;
		EndingScreen.openLevelList = false;
		admob.Admob.Instance ().banners.Clear ();
		admob.Admob.Instance ().nativeBanners.Clear ();
		admob.Admob.Instance ().interstitialReady = false;
		UnityEngine.Advertisements.Advertisement.ready = false;
		Heyzap.HZInterstitialAd.available = false;
		Gizmos.cubes.Clear ();
		Scenes.Register ();
	}

	protected static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Run (command);
	}

	// Starts a forest (or, with desert, a desert) level from its level list.
	protected static void Race (int level, bool desert = false)
	{
		Engine.Load ("StartScreen");
		Run ((desert ? "click LevelSettingDesert.Level" : "click LevelSetting.Level") + level);
	}

	protected static GameObject Find (string name)
	{
		return Engine.objects.FirstOrDefault (o => o.name == name);
	}

	protected static T Part<T> (string name)
	{
		return Find (name).GetComponent<T> ();
	}

	protected static bool On (string canvas)
	{
		return Part<Canvas> (canvas).enabled;
	}

	protected static bool Active (string name)
	{
		GameObject go = Find (name);
		return go != null && go.activeInHierarchy;
	}

	protected static string Banner (string name = "defaultBanner")
	{
		string banner;
		return admob.Admob.Instance ().banners.TryGetValue (name, out banner) ? banner : null;
	}

	// What a scene file would hold in a script's private serialized field.
	protected static void Serialize (object script, string field, object value)
	{
		script.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue (script, value);
	}
}
