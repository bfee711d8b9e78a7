// The two scenes of the build, made in code as the engine would load them from the scene files:
// every object that a script's fields name, with blank placeholders for the art. The order of the
// objects is the order of their Start calls.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Engine.Load runs the builder stored under a build index: 0 is the menu and 1 the gameplay
	/// scene.
	/// </summary>
	public static void Register ()
	{
		Engine.scenes [0] = Menu;
		Engine.scenes [1] = Gameplay;
	}

	/// <summary>
	/// Every object lies at height 0. The GameObject constructor adds it to Engine.objects, so the
	/// order of Make calls is the order in which scripts are woken and started.
	/// </summary>
	static GameObject Make (string name, bool active = true, string tag = "Untagged", float x = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.position = new Vector3 (x, 0, z);
		o.SetActive (active);
		return o;
	}

	// Build index 0: the menu, its panels start hidden and GUIManager shows the one of its state.
	static void Menu ()
	{
		Make ("GameManager").AddComponent<GameManager> ();
		GUIManager gui = Make ("GUIManager").AddComponent<GUIManager> ();
		gui.Instructiontext = Make ("Instructiontext").AddComponent<Text> ();
		// LevelImage1 to LevelImage8 fill the array in order, so image i sits at index i - 1.
		gui.Levelsimages = Enumerable.Range (1, 8).Select (i => Make ("LevelImage" + i, false)).ToArray ();
		gui.LoadingImg = Make ("LoadingImg", false);
		gui.mainMenuObj = Make ("MainMenuPanel", false);
		gui.gameHUDObj = Make ("GameHUD", false);
		gui.pauseObj = Make ("PausePanel", false);
		gui.missionselectionObj = Make ("MissionSelectionPanel", false);
		gui.gameOverObj = Make ("GameOverPanel", false);
		gui.OptionsObj = Make ("OptionsPanel", false);
		gui.quitObj = Make ("QuitPanel", false);
		gui.MissioncompleteObj = Make ("MissionCompletePanel", false);
		gui.NextBtn = Make ("NextBtn");
		gui.PrevBtn = Make ("PrevBtn");
		gui.StartBtn = Make ("StartBtn");
		gui.unlockText = Make ("UnlockText", false);
		gui.ControlPanel = Make ("ControlPanel", false);
		gui.left = Make ("Left", false);
		gui.right = Make ("Right", false);
		menuScript menu = Make ("menuScript").AddComponent<menuScript> ();
		menu.MainMenu = Make ("MainMenu");
		menu.levelMenu = Make ("LevelMenu", false);
		Make ("menuController").AddComponent<menuController> ();
	}

	// Build index 1: LevelManager starts first, so the taxi then hides the drop point of its level.
	static void Gameplay ()
	{
		LevelManager levels = Make ("LevelManager").AddComponent<LevelManager> ();
		// Point i sits at x = i * 100: spawns at z 0, pickups at z 50, and drops 50 further right
		// at z 100. For level 3 that gives Spawn3 (300, 0, 0), Pick3 (300, 0, 50) and Drop3 (350,
		// 0, 100). All pickups share one tag and all drops another.
		levels.spawnPoints = Enumerable.Range (1, 8).Select (i => Make ("Spawn" + i, x: i * 100)).ToArray ();
		levels.pickupPoints = Enumerable.Range (1, 8).Select (i => Make ("Pick" + i, tag: "PickPoint1", x: i * 100, z: 50)).ToArray ();
		levels.dropPoints = Enumerable.Range (1, 8).Select (i => Make ("Drop" + i, tag: "DropPoint1", x: i * 100 + 50, z: 100)).ToArray ();
		// currLevel 1 to 8 selects index 0 to 7. Any other value, 0 included, falls back to index
		// 0, so the taxi's points always exist.
		int level = StaticVariables.currLevel >= 1 && StaticVariables.currLevel <= 8 ? StaticVariables.currLevel - 1 : 0;

		// The taxi starts at (0, 0, -50), which is on no spawn point.
		levels.playerCar = Make ("Taxi", z: -50);
		levels.playerCar.AddComponent<Rigidbody> ();
		TaxiMovements taxi = levels.playerCar.AddComponent<TaxiMovements> ();
		taxi.pickPoint = levels.pickupPoints [level];
		taxi.dropPoint = levels.dropPoints [level];
		taxi.nextPassanger = Make ("NextPassanger", false);
		taxi.OtherCamera = Make ("OtherCamera", false);
		taxi.RCCMainCamera = Make ("RCCMainCamera");
		taxi.gameObject.AddComponent<AI_Hit> ();
		player driver = taxi.gameObject.AddComponent<player> ();
		// This panel starts active, and the GameOverTrigger at x -100 holds the same object.
		driver.gameOverPanel = Make ("GameOverPanel");
		Make ("GameOverTrigger", x: -100).AddComponent<GameOver> ().GameOverPanel = driver.gameOverPanel;

		DirectionalArrow arrow = Make ("DirectionalArrow").AddComponent<DirectionalArrow> ();
		arrow.pickPoint = levels.pickupPoints.Select (o => o.transform).ToArray ();
		arrow.dropPoint = levels.dropPoints.Select (o => o.transform).ToArray ();
		Helper_Arrow helper = Make ("HelperArrow").AddComponent<Helper_Arrow> ();
		// The MeshRenderer sits on a child of HelperArrow, not on the arrow's own object.
		Make ("ArrowMesh").AddComponent<MeshRenderer> ().transform.SetParent (helper.transform);
		// DirectionalArrow gets all eight points of each kind, but the helper gets only those of
		// the chosen level.
		helper.pickup = new[] { taxi.pickPoint };
		helper.DropPoint = new[] { taxi.dropPoint };
		// LevelEnd lies at x = level * 100 + 100, z 200, so index 0 gives (100, 0, 200).
		helper.Target = Make ("LevelEnd", tag: "LevelTrigger", x: level * 100 + 100, z: 200);
		helper.DistanceToHide = 5;

		traffic_car traffic = Make ("TrafficCar", tag: "Traffic", x: -50).AddComponent<traffic_car> ();
		traffic.car1 = traffic.transform;
		traffic.startPoint = Make ("TrafficStart", x: -50).transform;
		// The traffic car starts on its start point and its path runs along x -50 from z 0 to z
		// 100.
		traffic.endPoint = Make ("TrafficEnd", x: -50, z: 100).transform;
		traffic.speed = 10;
		testing_AI walker = Make ("Walker", x: -20).AddComponent<testing_AI> ();
		walker.farEnd = Make ("WalkerEnd", x: -20, z: 40).transform;
		Make ("PassangerZone", tag: "PassangerActivate", x: -80);
		Make ("Hurdle", tag: "Hurdle", x: -90);
		// The HUD's pause panel starts hidden.
		Make ("HUD").AddComponent<gameplay> ().PausePanel = Make ("PausePanel", false);
	}
}
