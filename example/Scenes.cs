// The scenes that the scripts load, built as the engine would build them from the scene files:
// the real scripts on objects, with the fields that they read wired up and blank placeholder art.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates objects whose GameObject constructor adds them to Engine.objects, so a
/// scene is exactly what its builder makes, with script fields wired by plain assignment.
/// </summary>
public static class Scenes
{
	// Build order: StartScreen 0, Loading 1, Game 2, EndingScreen 3.
	public static void Register ()
	{
		Engine.Register ("StartScreen", Menu);
		// Loading is built by the same Menu builder as StartScreen, so both scenes hold the same
		// objects.
		Engine.Register ("Loading", Menu);
		Engine.Register ("Game", Race);
		Engine.Register ("EndingScreen", Ending);
	}

	/// <summary>
	/// The parent is set before the active flag; an object made inactive here, or placed under an
	/// inactive parent, is inactive in the hierarchy, so components added to it are not awakened
	/// until it becomes active.
	/// </summary>
	static GameObject Obj (string name, Transform parent = null, bool active = true)
	{
		GameObject go = new GameObject (name);
		// A new object sits at the world origin and the parent setter keeps the world position, so
		// a child still starts at the origin and any local offset must be set afterwards.
		go.transform.parent = parent;
		go.SetActive (active);
		return go;
	}

	static T Add<T> (string name, Transform parent = null, bool active = true) where T : Component, new()
	{
		// AddComponent awakens the object at once when it is active in the hierarchy, which
		// happens before the builder assigns the component's fields.
		return Obj (name, parent, active).AddComponent<T> ();
	}

	static T Art<T> (string name) where T : Object, new()
	{
		// Art objects are bare Objects, not GameObjects, so they never join Engine.objects and
		// carry only a name.
		return new T { name = name };
	}

	static Canvas Canvas (string name, bool enabled)
	{
		Canvas canvas = Add<Canvas> (name);
		canvas.enabled = enabled;
		return canvas;
	}

	static GameObject[] LockedButtons (GameObject panel)
	{
		// Fifteen locked buttons numbered from 2: for panel LevelForest, i = 0 gives
		// LevelForestButton2 and i = 14 gives LevelForestButton16; no Button1 is made.
		GameObject[] buttons = new GameObject[15];
		for (int i = 0; i < buttons.Length; i++)
			(buttons [i] = Obj (panel.name + "Button" + (i + 2), panel.transform)).AddComponent<Button> ().interactable = false;
		return buttons;
	}

	static void Menu ()
	{
		// One AudioSource serves as the click sound for the menu, both level lists and the vehicle
		// showcase.
		AudioSource click = Add<AudioSource> ("ButtonSound");
		PlayScreen menu = Add<PlayScreen> ("PlayScreen");
		menu.button = click;
		// All six canvases start disabled; disabling a Canvas leaves its GameObject active, so
		// their children still count as active in the hierarchy.
		menu.StartCanvas = Canvas ("StartCanvas", false);
		menu.LevelCanvas = Canvas ("LevelCanvas", false);
		menu.QuitCanvas = Canvas ("QuitCanvas", false);
		menu.LoadingCanvas = Canvas ("LoadingCanvas", false);
		menu.TruckCanvas = Canvas ("TruckCanvas", false);
		menu.EnviorCanvas = Canvas ("EnviorCanvas", false);
		menu.soundon = Obj ("SoundOn", menu.StartCanvas.transform);
		menu.soundoff = Obj ("SoundOff", menu.StartCanvas.transform);
		menu.LevelForest = Obj ("LevelForest", menu.LevelCanvas.transform);
		// LevelDesert starts inactive, so the locked buttons made as its children are inactive in
		// the hierarchy too.
		menu.LevelDesert = Obj ("LevelDesert", menu.LevelCanvas.transform, false);

		LevelSetting forest = Add<LevelSetting> ("LevelSetting");
		forest.btn = LockedButtons (menu.LevelForest);
		forest.button = click;
		forest.loading = menu.LoadingCanvas;
		LevelSettingDesert desert = Add<LevelSettingDesert> ("LevelSettingDesert");
		desert.btn = LockedButtons (menu.LevelDesert);
		desert.button = click;
		desert.loading = menu.LoadingCanvas;

		// The showcase and its four vehicles, Vehicle0 to Vehicle3, each with Bus_Move, hang under
		// TruckCanvas.
		Bus_Selection showcase = Add<Bus_Selection> ("Bus_Selection", menu.TruckCanvas.transform);
		showcase.bus = new GameObject[4];
		for (int i = 0; i < 4; i++)
			showcase.bus [i] = Add<Bus_Move> ("Vehicle" + i, showcase.transform).gameObject;
		showcase.Selectbutton = Obj ("SelectButton", menu.TruckCanvas.transform);
		showcase.button = click;
		showcase.LevelCanvas = menu.LevelCanvas;
		showcase.TruckCanvas = menu.TruckCanvas;

		// The music source and BackAudio share one object.
		Add<AudioSource> ("Music").gameObject.AddComponent<BackAudio> ();
		Add<MyAdsscript> ("Ads");
	}

	static void Race ()
	{
		// First, so that the scripts that look up the Player find the level's own car.
		GameManagement level = Add<GameManagement> ("GameManagement");

		RCC_AIWaypointsContainer track = Add<RCC_AIWaypointsContainer> ("Waypoints");
		// A 100 by 100 square on y = 0; each corner becomes a waypoint and, further down, an
		// elimination point.
		Vector3[] corners = { new Vector3 (0, 0, 100), new Vector3 (100, 0, 100), new Vector3 (100, 0, 0), new Vector3 (0, 0, 0) };
		for (int i = 0; i < corners.Length; i++) {
			// Waypoints are parented first and positioned after, since the parent setter keeps the
			// origin; the container stands at the origin, so local and world positions match.
			track.waypoints.Add (Obj ("Waypoint" + i, track.transform).transform);
			track.waypoints [i].position = corners [i];
		}

		Canvas hud = Canvas ("RCCCanvas", true);
		Text position = Add<Text> ("Position", hud.transform);
		Text lap = Add<Text> ("Lap", hud.transform);
		Text timing = Add<Text> ("Timer", hud.transform);
		Text knock = Add<Text> ("Knock", hud.transform);
		// The result panel starts inactive, and with it WFText, its child.
		GameObject result = Obj ("WinorFail", hud.transform, false);
		Text resultText = Add<Text> ("WFText", result.transform);
		GameObject boost = Obj ("BoostShow", hud.transform, false);

		// The cars wait on the grid, away from the first waypoint's pass radius.
		GameObject[] cars = new GameObject[4];
		string[] carNames = { "CarBlue", "CarLightBlue", "CarRed", "CarGreen" };
		for (int i = 0; i < 4; i++) {
			// The four cars start inactive and all carry the Player tag; FindGameObjectWithTag
			// looks only at active objects, so it finds whichever car is active.
			GameObject car = cars [i] = Obj (carNames [i], null, false);
			car.tag = "Player";
			// The grid point is 60 units from the first waypoint at (0, 0, 100); LookAt sees the
			// direction (60, 0, 0), atan2(60, 0) gives a yaw of 90 degrees, so every car faces +x.
			car.transform.position = new Vector3 (-60, 0, 100);
			car.transform.LookAt (corners [0]);
			// FreezeAll holds the car in place, and Program's drive command moves it only once no
			// position axis is frozen.
			car.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			car.AddComponent<BoxCollider> ();
			RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3> ();
			controller.FrontLeftWheelCollider = Add<WheelCollider> ("FrontLeftWheel", car.transform);
			// This overwrites the local offset the parent setter derived from the origin, placing
			// the wheel in the car's own frame.
			controller.FrontLeftWheelCollider.transform.localPosition = new Vector3 (-1, 0.4f, 1.5f);
			LapPosition race = car.AddComponent<LapPosition> ();
			// All four cars share one set of HUD texts and result objects.
			race.pos = position;
			race.lapNumb = lap;
			race.timing = timing;
			race.WinorFail = result;
			race.WFText = resultText;
			car.AddComponent<management> ().BoostShow = boost;
		}
		level.CarBlue = cars [0];
		level.CarLightBlue = cars [1];
		level.CarRed = cars [2];
		level.CarGreen = cars [3];

		GameObject[] rivals = new GameObject[4];
		string[] rivalNames = { "YellowAI", "GreyAI", "OffRoadAI", "RedAI" };
		for (int i = 0; i < 4; i++) {
			GameObject rival = rivals [i] = Obj (rivalNames [i]);
			rival.tag = "Vehicle";
			// Two rows of two behind the cars, row from integer division and column from the
			// remainder: i = 0 gives (-70, 0, 96), i = 1 (-70, 0, 104), i = 2 (-80, 0, 96), i = 3
			// (-80, 0, 104).
			rival.transform.position = new Vector3 (-70 - 10 * (i / 2), 0, 96 + 8 * (i % 2));
			rival.AddComponent<Rigidbody> ();
			rival.AddComponent<BoxCollider> ();
			RCC_AICarController ai = rival.AddComponent<RCC_AICarController> ();
			// Speeds fall by 4 per rival: 25, 21, 17, 13.
			ai.speed = 25 - 4 * i;
			ai.enabled = false;
		}
		level.YellowAI = rivals [0];
		level.GreyAI = rivals [1];
		level.OffRoadAI = rivals [2];
		level.RedAI = rivals [3];

		// The elimination points stand on the waypoints, where every car passes.
		GameObject[] points = new GameObject[4];
		for (int i = 0; i < 4; i++) {
			// Named elimationPt1 to elimationPt4, these start inactive and each sits on the
			// matching corner.
			GameObject point = points [i] = Obj ("elimationPt" + (i + 1), null, false);
			point.transform.position = corners [i];
			BoxCollider box = point.AddComponent<BoxCollider> ();
			box.isTrigger = true;
			// A trigger cube 20 wide, centred on the corner, reaches 10 units each way, while the
			// grid at x = -60 is 60 units from the first corner.
			box.size = new Vector3 (20, 20, 20);
			CheckKnock check = point.AddComponent<CheckKnock> ();
			check.knock = knock;
			check.WinorFail = result;
			check.WFText = resultText;
		}
		level.elimationPt1 = points [0];
		level.elimationPt2 = points [1];
		level.elimationPt3 = points [2];
		level.elimationPt4 = points [3];

		GameObject camera = Obj ("Camera");
		camera.transform.position = new Vector3 (-80, 10, 80);
		Animator intro = camera.AddComponent<Animator> ();
		intro.controller ["Forest1"] = new System.Collections.Generic.KeyValuePair<float, string> (3f, "Idle");
		intro.Play ("Forest1");
		// The race camera starts disabled while the intro animation plays.
		camera.AddComponent<RCC_Camera> ().enabled = false;
		GoAnim countdown = camera.AddComponent<GoAnim> ();
		countdown.startGamePanel = Obj ("StartGamePanel", hud.transform);
		// The countdown image starts inactive under the start panel.
		countdown.StartImage = Obj ("StartImage", countdown.startGamePanel.transform, false);
		countdown.img = countdown.StartImage.AddComponent<Image> ();
		// img1 takes the sprite named 3, img2 the one named 2 and img3 the one named 1.
		countdown.img1 = Art<Sprite> ("3");
		countdown.img2 = Art<Sprite> ("2");
		countdown.img3 = Art<Sprite> ("1");
		countdown.imggo = Art<Sprite> ("go");
		countdown.check = Add<Text> ("Check", hud.transform);
		countdown.check.text = "CHECKPOINTS";

		LevelInstr instruction = Add<LevelInstr> ("LevelInstr");
		instruction.inst = Add<Image> ("Instruction", hud.transform);
		instruction.kltimage = Add<Image> ("RaceKind", hud.transform);
		instruction.R1 = Art<Sprite> ("R1");
		instruction.R2 = Art<Sprite> ("R2");
		instruction.R3 = Art<Sprite> ("R3");
		instruction.R4 = Art<Sprite> ("R4");
		instruction.lap = Art<Sprite> ("lap");
		instruction.knock = Art<Sprite> ("knock");
		instruction.time = Art<Sprite> ("time");

		ChangeTex look = Add<ChangeTex> ("ChangeTex");
		look.asphalt = Art<Material> ("Road");
		look.Grass = Art<Material> ("Grass");
		look.Shoulder = Art<Material> ("Shoulder");
		look.sandRoadTexture = Art<Texture> ("SandRoad");
		look.asphaltRoadTexture = Art<Texture> ("AsphaltRoad");
		look.sandGrassTexture = Art<Texture> ("SandGrass");
		look.asphaltGrassTexture = Art<Texture> ("AsphaltGrass");
		look.ShoulderLines = Art<Texture> ("ShoulderLines");
		// Both terrains are created active and both go to ChangeTex.
		look.SandTerrain = Add<Terrain> ("SandTerrain");
		look.AsphaltTerrain = Add<Terrain> ("AsphaltTerrain");
		look.MountainSkybox = Art<Material> ("MountainSkybox");
		look.DesertSkybox = Art<Material> ("DesertSkybox");

		PauseSetting pause = Add<PauseSetting> ("PauseSetting");
		pause.RCCCanvas = hud;
		pause.pauseCanvas = Canvas ("PauseCanvas", false);
		// This QuitCanvas belongs to the Game scene and is a separate object from the menu's.
		pause.QuitCanvas = Canvas ("QuitCanvas", false);
		// The pause menu gets its own click source, not shared with other scripts in this scene.
		pause.button = Add<AudioSource> ("ButtonSound");
		pause.FirstAudio = Add<AudioSource> ("FirstAudio");

		Add<ResetBtn> ("ResetBtn");
		Text trail = Add<Text> ("TimeTrail", hud.transform);
		// TimeTrail sits on the same object as its Text and holds it as timing.
		trail.gameObject.AddComponent<TimeTrail> ().timing = trail;
		Add<RCCResetScene> ("RCCResetScene");
	}

	static void Ending ()
	{
		EndingScreen ending = Add<EndingScreen> ("EndingScreen");
		// These are plain objects with no Button component; Program's click command reaches
		// EndingScreen's methods by name.
		ending.tryBtn = Obj ("TryAgainButton");
		ending.nextBtn = Obj ("NextLevelButton");
		ending.imageFailed = Obj ("ImageFailed");
		ending.imageComplete = Obj ("ImageComplete");
		// Only the loading image starts inactive; the EndingTests expect EndingScreen to hide one
		// button and one image according to winorretry.
		ending.loadImage = Obj ("LoadImage", null, false);
		ending.button = Add<AudioSource> ("ButtonSound");
	}
}
