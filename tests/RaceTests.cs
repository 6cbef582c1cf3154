/*
 * Drives the Game scene through level setup, the countdown, lap, knockout and timed races, pausing
 * and the on-screen buttons. Each test either starts a race through Race or sets PlayerPrefs and
 * loads the scene, then advances time and input with Run commands such as "wait", "drive", "click"
 * and "key". It then checks objects found by name: which cars, rivals and points are active,
 * sprite and text values, physics constraints, saved level keys and the next scene. The shared
 * name arrays fix an order, so rivals[i] names the same car in every test.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : Play
{
	/// <summary>
	/// Keeps the names that Active reports as on, in their given order, so comparing the result
	/// with an array checks both which objects are on and that no other listed object is.
	/// </summary>
	static string[] ActiveNames (params string[] names)
	{
		return names.Where (Active).ToArray ();
	}

	// Once a result is up, the player's engine stays off frame after frame.
	static void EngineStaysOff (RCC_CarControllerV3 car)
	{
		// Checks after each of two short waits rather than once, so an engine that is off for one
		// frame and then restarts does not pass.
		for (int frame = 0; frame < 2; frame++) {
			Run ("wait 0.02");
			Assert.False (car.engineRunning);
		}
	}

	/// <summary>
	/// Setup is expected to leave exactly one of these player cars active.
	/// </summary>
	static readonly string[] cars = { "CarBlue", "CarLightBlue", "CarRed", "CarGreen" };
	/// <summary>
	/// Order matters: the lap test pushes rivals[0] and rivals[1] ahead, and the knockout test
	/// cycles through them with i % 4.
	/// </summary>
	static readonly string[] rivals = { "YellowAI", "GreyAI", "OffRoadAI", "RedAI" };
	static readonly string[] points = { "elimationPt1", "elimationPt2", "elimationPt3", "elimationPt4" };

	/// <summary>
	/// Rows give the level, whether it is a desert level, the one car expected, and the point and
	/// rival counts. Levels 2 and 14 turn on all four points and rivals, while levels 7 and 11 turn
	/// on no points and one rival.
	/// </summary>
	[Theory]
	[InlineData (2, false, "CarBlue", 4, 4)]
	[InlineData (7, false, "CarLightBlue", 0, 1)]
	[InlineData (11, true, "CarRed", 0, 1)]
	[InlineData (14, true, "CarGreen", 4, 4)]
	public void LevelSetupTurnsOnTheGroupsCarPointsAndRivals (int level, bool desert, string car, int pointCount, int rivalCount)
	{
		Race (level, desert);
		Assert.Equal (new[] { car }, ActiveNames (cars));
		Assert.Equal (pointCount, ActiveNames (points).Length);
		Assert.Equal (rivalCount, ActiveNames (rivals).Length);
	}

	[Fact]
	public void TheForestKeyDecidesBeforeTheDesertOne ()
	{
		// Both keys are set, but the result matches forest level 3 (CarBlue, GreyAI alone, no
		// points, R3 and lap sprites), so the forest key is read first.
		PlayerPrefs.SetInt ("LevelNumber", 3);
		PlayerPrefs.SetInt ("levelNumberDesert", 16);
		Engine.Load ("Game");
		Assert.Equal (new[] { "CarBlue" }, ActiveNames (cars));
		Assert.Empty (ActiveNames (points));
		Assert.Equal (new[] { "GreyAI" }, ActiveNames (rivals));
		Assert.Equal ("R3", Part<Image> ("Instruction").sprite.name);
		Assert.Equal ("lap", Part<Image> ("RaceKind").sprite.name);
	}

	/// <summary>
	/// Forest level 6 is a knockout shown with R2, and desert level 16 is a time race shown with
	/// R4.
	/// </summary>
	[Theory]
	[InlineData (6, false, "R2", "knock")]
	[InlineData (16, true, "R4", "time")]
	public void LevelInstructionShowsTheLevelsKindAndHides (int level, bool desert, string instruction, string kind)
	{
		Race (level, desert);
		Assert.Equal (instruction, Part<Image> ("Instruction").sprite.name);
		Assert.Equal (kind, Part<Image> ("RaceKind").sprite.name);
		// The instruction is still up at 9.9 seconds and gone by 10.1, which brackets its hide
		// time.
		Run ("wait 9.9");
		Assert.True (Active ("Instruction"));
		Run ("wait 0.2");
		Assert.False (Active ("Instruction"));
	}

	/// <summary>
	/// EnvNumb 1 gives sand materials, the sand terrain and the desert skybox, and the sand
	/// shoulder reuses the road texture. EnvNumb 0 gives asphalt, shoulder lines and the mountain
	/// skybox.
	/// </summary>
	[Theory]
	[InlineData (1, "SandRoad", "SandGrass", "SandRoad", "SandTerrain", "DesertSkybox")]
	[InlineData (0, "AsphaltRoad", "AsphaltGrass", "ShoulderLines", "AsphaltTerrain", "MountainSkybox")]
	public void TerrainLookFollowsTheChosenWorld (int world, string road, string grass, string shoulder, string terrain, string skybox)
	{
		PlayerPrefs.SetInt ("EnvNumb", world);
		PlayerPrefs.SetInt ("LevelNumber", 1);
		Engine.Load ("Game");
		ChangeTex look = Part<ChangeTex> ("ChangeTex");
		// Compares the main texture names of the three materials ChangeTex holds, in road, grass,
		// shoulder order.
		Assert.Equal (new[] { road, grass, shoulder }, new[] { look.asphalt, look.Grass, look.Shoulder }.Select (m => m.mainTexture.name));
		Assert.Equal (new[] { terrain }, ActiveNames ("SandTerrain", "AsphaltTerrain"));
		Assert.Equal (skybox, RenderSettings.skybox.name);
	}

	[Fact]
	public void CountdownWaitsForTheIntroThenFreesTheCars ()
	{
		Race (1);
		// The intro lasts about three seconds: the follow camera is still off at 2.9 and on by
		// 3.1, when the countdown shows 3.
		Run ("wait 2.9");
		Assert.False (Part<RCC_Camera> ("Camera").enabled);
		Run ("wait 0.2");
		Assert.True (Part<RCC_Camera> ("Camera").enabled);
		Assert.Equal ("3", Part<Image> ("StartImage").sprite.name);
		Assert.False (Active ("Check"));
		Run ("wait 1");
		Assert.Equal ("2", Part<Image> ("StartImage").sprite.name);
		Run ("wait 2");
		Assert.Equal ("go", Part<Image> ("StartImage").sprite.name);
		// Through the countdown (2 by 4.1 seconds, go by 6.1) the player's body stays fully frozen
		// and the AI controllers stay off.
		Assert.Equal (RigidbodyConstraints.FreezeAll, Part<Rigidbody> ("CarBlue").constraints);
		Assert.False (Part<RCC_AICarController> ("RedAI").enabled);
		// One second after go, the panel closes, the player's constraints clear, every rival
		// controller enables and Check appears.
		Run ("wait 1");
		Assert.False (Active ("StartGamePanel"));
		Assert.Equal (RigidbodyConstraints.None, Part<Rigidbody> ("CarBlue").constraints);
		Assert.True (rivals.All (r => Part<RCC_AICarController> (r).enabled));
		Assert.True (Active ("Check"));
		Assert.NotNull (Part<GoAnim> ("Camera"));
		// The GoAnim on the camera removes itself within the next three seconds.
		Run ("wait 3");
		Assert.Null (Part<GoAnim> ("Camera"));
	}

	[Fact]
	public void LapRaceWonInFrontAdvancesTheLevel ()
	{
		Race (1);
		// Driving starts at 7.1 seconds, just after the cars are freed. After "drive 7" the player
		// is on lap 1 and leads all five cars, and one more drive finishes the race.
		Run ("wait 7.1", "drive 7");
		Assert.Equal ("1", Part<Text> ("Lap").text);
		Assert.Equal ("1 / 5", Part<Text> ("Position").text);
		Run ("drive");
		Assert.Equal ("YOU WIN THIS RACE", Part<Text> ("WFText").text);
		Assert.False (Part<RCC_CarControllerV3> ("CarBlue").engineRunning);
		// Three seconds after the result, winorretry is saved as 1, LevelNumber moves from 1 to 2,
		// and EndingScreen loads.
		Run ("wait 3");
		Assert.Equal ("EndingScreen", Engine.sceneName);
		Assert.Equal (1, PlayerPrefs.GetInt ("winorretry"));
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelNumber"));
	}

	/// <summary>
	/// With one rival forced ahead the player is 2 / 5 and still wins, so desert level 5 becomes 6.
	/// With two ahead the player is 3 / 5 and fails, so the level stays 5.
	/// </summary>
	[Theory]
	[InlineData (1, 1, "YOU WIN THIS RACE", 6)]
	[InlineData (2, 0, "YOU FAILED", 5)]
	public void LapRaceSecondPlaceStillWinsThirdFails (int rivalsAhead, int winorretry, string result, int desertLevel)
	{
		PlayerPrefs.SetInt ("EnvNumb", 1);
		Race (5, true);
		Run ("wait 7.1");
		for (int i = 0; i < rivalsAhead; i++)
			Part<RCC_AICarController> (rivals [i]).totalWaypointPassed = 100;
		Run ("drive 8");
		Assert.Equal ((rivalsAhead + 1) + " / 5", Part<Text> ("Position").text);
		Assert.Equal (result, Part<Text> ("WFText").text);
		Run ("wait 3");
		Assert.Equal (winorretry, PlayerPrefs.GetInt ("winorretry"));
		Assert.Equal (desertLevel, PlayerPrefs.GetInt ("levelNumberDesert"));
	}

	[Fact]
	public void RivalsDriveTheTrackAndThePositionFollowsTheirCounts ()
	{
		Race (3);
		Run ("wait 16");
		// GreyAI is level 3's only rival. After 16 seconds it has passed at least two waypoints
		// and leads, and driving one waypoint past its count puts the player first.
		int passed = Part<RCC_AICarController> ("GreyAI").totalWaypointPassed;
		Assert.True (passed >= 2);
		Assert.Equal ("2 / 2", Part<Text> ("Position").text);
		Run ("drive " + (passed + 1));
		Assert.Equal ("1 / 2", Part<Text> ("Position").text);
	}

	[Fact]
	public void KnockoutAheadOfTheRivalsTakesThemOutAndWins ()
	{
		Race (10);
		// Level 10 is a knockout: after "drive 4" and 16 more seconds every rival is out and the
		// player stands alone at 1 / 1.
		Run ("wait 7.1", "drive 4", "wait 16");
		Assert.Empty (ActiveNames (rivals));
		Assert.Equal ("YOU WIN THIS RACE", Part<Text> ("WFText").text);
		Assert.Equal ("1 / 1", Part<Text> ("Position").text);
		EngineStaysOff (Part<RCC_CarControllerV3> ("CarRed"));
		Run ("wait 3");
		Assert.Equal ("EndingScreen", Engine.sceneName);
		Assert.Equal (1, PlayerPrefs.GetInt ("winorretry"));
		// A knockout win moves the level from 10 to 11.
		Assert.Equal (11, PlayerPrefs.GetInt ("LevelNumber"));
	}

	[Fact]
	public void RivalsKnockedOutAheadOfThePlayerLeaveItsPosition ()
	{
		Race (2);
		// Left idle on level 2, the player reads 4 / 4 after 26 seconds, so one of the five cars
		// has left the count.
		Run ("wait 26");
		Assert.Equal ("4 / 4", Part<Text> ("Position").text);
	}

	[Fact]
	public void WithNoRivalLeftOnTheLastLevelTheWinGoesBackToTheStart ()
	{
		// Level 16 is the last forest level. With every rival switched off, the win about three
		// seconds in loads StartScreen and leaves LevelNumber at 16.
		Race (16);
		foreach (string rival in rivals)
			Find (rival).SetActive (false);
		Run ("wait 3.1");
		Assert.Equal ("StartScreen", Engine.sceneName);
		Assert.Equal (16, PlayerPrefs.GetInt ("LevelNumber"));
	}

	[Fact]
	public void KnockoutTakesOutTheEntryAfterAllTheCarsAndTheLoserIsThePlayer ()
	{
		Race (2);
		// At 17 seconds all four rivals are still in, so the drive that then reaches the point
		// makes the player the knocked-out entry.
		Run ("wait 17");
		Assert.Equal (4, ActiveNames (rivals).Length);
		Run ("drive");
		Assert.Equal ("YOU ARE KNOCKOUT", Part<Text> ("WFText").text);
		Assert.False (Part<RCC_CarControllerV3> ("CarBlue").engineRunning);
		Run ("drive", "wait 3");
		Assert.Equal ("EndingScreen", Engine.sceneName);
		Assert.Equal (0, PlayerPrefs.GetInt ("winorretry"));
	}

	[Fact]
	public void KnockoutCountsOnlyCarsAndTakesOutTheFifthRival ()
	{
		Race (6);
		Run ("wait 0.1");
		GameObject point = Find ("elimationPt1"), stranger = new GameObject ("Stranger");
		Collider other = stranger.AddComponent<BoxCollider> ();
		// Four entries from a collider on no car change nothing. The four rivals and then
		// CarLightBlue make five car entries, after which Knock reads "5 One " and the result
		// panel shows.
		for (int i = 0; i < 4; i++)
			point.SendMessage ("OnTriggerEnter", other);
		for (int i = 0; i < 4; i++)
			point.SendMessage ("OnTriggerEnter", Part<Collider> (rivals [i]));
		Assert.Equal (4, ActiveNames (rivals).Length);
		point.SendMessage ("OnTriggerEnter", Part<Collider> ("CarLightBlue"));
		Assert.Equal ("5 One ", Part<Text> ("Knock").text);
		Assert.True (Active ("WinorFail"));
		Run ("wait 0.1");
		// Five more entries send rivals 0 to 3 and then rival 0 again, leaving GreyAI, OffRoadAI
		// and RedAI active, so YellowAI, sent first and fifth, is out.
		for (int i = 0; i < 5; i++)
			point.SendMessage ("OnTriggerEnter", Part<Collider> (rivals [i % 4]));
		Assert.Equal (new[] { "GreyAI", "OffRoadAI", "RedAI" }, ActiveNames (rivals));
	}

	/// <summary>
	/// Forty drives leave the player first when time runs out, which is a win; with no driving on
	/// desert level 8 the player fails. Level 16 wins into StartScreen and the others into
	/// EndingScreen.
	/// </summary>
	[Theory]
	[InlineData (4, false, 40, "YOU WIN THIS RACE", "EndingScreen")]
	[InlineData (16, false, 40, "YOU WIN THIS RACE", "StartScreen")]
	[InlineData (8, true, 0, "YOU FAILED", "EndingScreen")]
	public void TimeRaceWinsOnlyInFirstPlaceWhenTimeRunsOut (int level, bool desert, int drives, string result, string next)
	{
		Race (level, desert);
		Run ("wait 7.1", "drive " + drives, "wait 1");
		// One second in, the timer reads 01:3x, and the next 91.5 seconds run it out.
		Assert.StartsWith ("01:3", Part<Text> ("Timer").text);
		Run ("wait 91.5");
		Assert.Equal (result, Part<Text> ("WFText").text);
		Assert.False (Active ("Timer"));
		// The car is found by its Player tag because the active car differs by level.
		EngineStaysOff (GameObject.FindGameObjectWithTag ("Player").GetComponent<RCC_CarControllerV3> ());
		Run ("wait 3");
		Assert.Equal (next, Engine.sceneName);
	}

	[Theory]
	[InlineData (12, false, "01:59")]
	[InlineData (12, true, null)]
	public void TimeTrailCountsFrom120OnTheForestsTimedLevels (int level, bool desert, string shown)
	{
		Race (level, desert);
		Run ("wait 0.5");
		// Forest level 12 shows 01:59 half a second in, counting down from 120, while on desert
		// level 12 the TimeTrail text stays null.
		Assert.Equal (shown, Part<Text> ("TimeTrail").text);
	}

	[Fact]
	public void PauseNearlyStopsTimeAndEachWayOutRestoresIt ()
	{
		Race (1);
		Assert.True (Part<AudioSource> ("FirstAudio").isPlaying);
		// The race opens with the first audio playing and a 320x50 banner at the top right.
		Assert.Equal ("320x50 TOP_RIGHT", Banner ());
		Run ("click PauseSetting.pause");
		// Pause sets timeScale to 0.0001 rather than 0 and swaps the RCC canvas for the pause
		// canvas, and every exit below brings timeScale back to 1.
		Assert.Equal (0.0001f, Time.timeScale);
		Assert.True (On ("PauseCanvas") && !On ("RCCCanvas"));
		Run ("click PauseSetting.Resume");
		Assert.Equal (1f, Time.timeScale);
		Assert.True (On ("RCCCanvas") && !On ("PauseCanvas"));
		// The quit canvas is enabled by hand so that NoBtn closing it can be seen.
		Part<Canvas> ("QuitCanvas").enabled = true;
		Run ("click PauseSetting.pause", "click PauseSetting.NoBtn");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (On ("QuitCanvas"));
		Run ("click PauseSetting.pause", "click PauseSetting.Restart");
		// A restart shows up as a second Game scene line in the output.
		Assert.Equal (2, Regex.Matches (output.ToString (), @"\[scene\] Game").Count);
		Assert.Equal (1f, Time.timeScale);
		Run ("click PauseSetting.pause", "click PauseSetting.MainMenu");
		Assert.Equal ("Loading", Engine.sceneName);
		Assert.Equal (1f, Time.timeScale);
		// MainMenu leaves for Loading, so a new race is started before YesBtn is tested, and
		// YesBtn goes to StartScreen.
		Race (1);
		Run ("click PauseSetting.pause", "click PauseSetting.YesBtn");
		Assert.Equal ("StartScreen", Engine.sceneName);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void ResetSetsTheCarUprightAndLiftsIt ()
	{
		Race (5);
		Transform car = Find ("CarLightBlue").transform;
		// On level 5, a car tipped to 170 degrees of roll comes back with zero rotation at (-60,
		// 3, 100).
		car.rotation = Quaternion.Euler (0, 40, 170);
		Run ("click ResetBtn.resetfunc");
		Assert.Equal (Vector3.zero, car.eulerAngles);
		Assert.Equal (new Vector3 (-60, 3, 100), car.position);
	}

	[Fact]
	public void BoostDrivesAlongTheFacingAndShowsItsSignForFiveSeconds ()
	{
		Race (1);
		Run ("click management.Boost");
		// With the car facing +X, boost sets its velocity to 50 along that axis, and the BoostShow
		// sign stays up for five seconds.
		Assert.Equal (new Vector3 (50, 0, 0), Part<Rigidbody> ("CarBlue").velocity);
		Run ("wait 4.9");
		Assert.True (Active ("BoostShow"));
		Run ("wait 0.2");
		Assert.False (Active ("BoostShow"));
	}

	[Fact]
	public void LettingGoOfRReloadsTheScene ()
	{
		Race (1);
		Run ("key r");
		// A second Game scene line in the output shows the reload.
		Assert.Equal (2, Regex.Matches (output.ToString (), @"\[scene\] Game").Count);
	}

	[Fact]
	public void WithoutWaypointsLapPositionLogsItsError ()
	{
		Race (1);
		// Once Waypoints is destroyed, the next frames log the missing-container error.
		Object.Destroy (Find ("Waypoints"));
		Run ("wait 0.1");
		Assert.Contains ("[error] Waypoints Container Couldn't Found!", output.ToString ());
	}
}
