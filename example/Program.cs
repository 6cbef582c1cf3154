// The start: does the engine's part and no more. It registers the scenes, loads StartScreen,
// runs the frame loop and reads one command a line from standard input (see the README).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Reads commands until standard input ends (ReadLine gives null) or Engine.quit is set; quit
	/// is tested before each read, so a command that quits ends the loop without waiting for
	/// another line.
	/// </summary>
	public static void Main ()
	{
		// The scenes are registered before the first Load, which names one of them.
		Scenes.Register ();
		Engine.Load ("StartScreen");
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Run (string line)
	{
		// Runs of spaces give no empty words, so extra spacing is harmless and a blank line
		// returns at once; words after the second are ignored.
		string[] words = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		// A missing argument is null: key passes it on to Engine.Press, wait fails in float.Parse
		// with ArgumentNullException, and drive treats it as 1.
		string arg = words.Length > 1 ? words [1] : null;
		switch (words [0]) {
		case "click":
			Click (arg);
			break;
		case "key":
			Engine.Press (arg);
			break;
		case "wait":
			// Invariant culture makes "0.5" parse with a dot whatever the machine's locale.
			Engine.Run (float.Parse (arg, System.Globalization.CultureInfo.InvariantCulture));
			break;
		case "drive":
			// "drive 3" runs Drive three times, each with one frame; a count of 0 or below drives
			// nothing.
			for (int i = arg == null ? 1 : int.Parse (arg); i > 0; i--)
				Drive ();
			break;
		case "show":
			Show ();
			break;
		default:
			Engine.Out.WriteLine ("unknown command: " + line);
			break;
		}
	}

	// A UI button press: the handler runs within a frame.
	static void Click (string target)
	{
		// A target such as PlayScreen.play splits into the script's type name and a method name; a
		// null target becomes one empty part and fails the two-part test.
		string[] parts = (target ?? "").Split ('.');
		// The first active and enabled MonoBehaviour on an active object whose simple type name
		// matches is used, so with two alike only the first is clicked.
		MonoBehaviour script = parts.Length != 2 ? null : Engine.ActiveObjects ().SelectMany (go => go.components)
			.OfType<MonoBehaviour> ().FirstOrDefault (b => b.isActiveAndEnabled && b.GetType ().Name == parts [0]);
		// GetMethod with Type.EmptyTypes finds only a public method taking no arguments; a missing
		// script and a missing method print the same message.
		MethodInfo handler = script == null ? null : script.GetType ().GetMethod (parts [1], Type.EmptyTypes);
		if (handler == null) {
			Engine.Out.WriteLine ("no button for " + target);
			return;
		}
		Engine.Frame (() => {
			try {
				handler.Invoke (script, null);
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
		});
	}

	// The player's car drives onto the waypoint that its LapPosition is heading for.
	static void Drive ()
	{
		GameObject car = GameObject.FindGameObjectWithTag ("Player");
		LapPosition race = car == null ? null : car.GetComponent<LapPosition> ();
		RCC_AIWaypointsContainer track = UnityEngine.Object.FindObjectOfType (typeof(RCC_AIWaypointsContainer)) as RCC_AIWaypointsContainer;
		// The car moves only while its engine runs and no position axis is frozen; the Game
		// scene's cars start with FreezeAll, so until that is lifted drive just runs a frame.
		if (race != null && track != null && car.GetComponent<RCC_CarControllerV3> ().engineRunning
		    && (car.GetComponent<Rigidbody> ().constraints & RigidbodyConstraints.FreezePosition) == 0) {
			Vector3 target = track.waypoints [race.currentWaypoint].position;
			// LookAt comes first: once the car stands on the target the direction is zero and
			// LookAt leaves the rotation unchanged.
			car.transform.LookAt (target);
			car.transform.position = target;
		}
		// A frame runs whether or not the car moved, so scripts can react to the new position.
		Engine.Frame ();
	}

	static void Show ()
	{
		Engine.Out.WriteLine ("scene " + Engine.sceneName);
		foreach (GameObject go in Engine.ActiveObjects ()) {
			// A tag is shown only when it is not Untagged; a zero position or rotation is left
			// out, and Vector3's != treats differences below 1e-5 as equal.
			string line = go.name + (go.tag == "Untagged" ? "" : " [" + go.tag + "]");
			if (go.transform.position != Vector3.zero)
				line += " position " + go.transform.position;
			if (go.transform.eulerAngles != Vector3.zero)
				line += " rotation " + go.transform.eulerAngles;
			foreach (Component part in go.components)
				line += Describe (part);
			Engine.Out.WriteLine ("  " + line);
		}
		// Object's bool conversion is false for null or destroyed, so a missing skybox prints
		// nothing.
		if (RenderSettings.skybox)
			Engine.Out.WriteLine ("skybox: " + RenderSettings.skybox.name);
		admob.Admob ads = admob.Admob.Instance ();
		// Plain banners come first, then native ones, each as key and value.
		Engine.Out.WriteLine ("banners: " + string.Join (", ", ads.banners.Concat (ads.nativeBanners).Select (b => b.Key + " " + b.Value)));
		Engine.Out.WriteLine ("prefs: " + string.Join (", ", PlayerPrefs.values.Select (p => p.Key + "=" + p.Value)));
	}

	/// <summary>
	/// Each component adds at most one segment: the first matching check returns, and any type not
	/// listed adds nothing.
	/// </summary>
	static string Describe (Component part)
	{
		if (part is Canvas)
			return " | canvas " + (((Canvas)part).enabled ? "on" : "off");
		if (part is Text)
			return " | text \"" + ((Text)part).text + "\"";
		if (part is Image)
			return " | sprite " + (((Image)part).sprite ? ((Image)part).sprite.name : "none");
		if (part is Button)
			return ((Button)part).interactable ? " | button interactable" : " | button locked";
		if (part is AudioSource)
			return ((AudioSource)part).isPlaying ? " | audio playing" : " | audio stopped";
		if (part is Rigidbody)
			return " | velocity " + ((Rigidbody)part).velocity + " constraints " + ((Rigidbody)part).constraints;
		if (part is RCC_CarControllerV3)
			return " | engine " + (((RCC_CarControllerV3)part).engineRunning ? "on" : "off");
		if (part is RCC_AICarController)
			return " | AI " + (((RCC_AICarController)part).enabled ? "on" : "off") + " passed " + ((RCC_AICarController)part).totalWaypointPassed;
		if (part is RCC_Camera)
			return " | RCC camera " + (((RCC_Camera)part).enabled ? "on" : "off");
		if (part is Terrain)
			return " | terrain";
		return "";
	}
}
