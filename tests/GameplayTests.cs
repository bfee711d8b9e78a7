/*
 * Checks the gameplay scene by sending the example host's commands and reading objects by name
 * through Obj, so inactive objects are found too. The base constructor resets and loads the menu,
 * and the constructor here presses Play and waits for the deferred scene load. Expected positions
 * and angles follow from where Scenes places each object.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The gameplay scene, reached from the menu's Play button.
/// </summary>
public class GameplayTests : Game {
	public GameplayTests ()
	{
		// The 0.3 seconds of frames give the pending scene load time to run before any test looks
		// at the scene.
		Do ("click menuController PlayBtn", "wait 0.3");
	}

	static Vector3 Position (string name)
	{
		return Obj (name).transform.position;
	}

	static float Yaw (string name)
	{
		return Obj (name).transform.rotation.eulerAngles.y;
	}

	static RigidbodyConstraints Taxi ()
	{
		return Obj ("Taxi").GetComponent<Rigidbody> ().constraints;
	}

	[Fact]
	public void OnlyTheChosenLevelsPointsAreActive ()
	{
		// After menubtn and a frame, two LevelBtn presses step the selection from Level 1 to Level
		// 3; MenuTests shows one press giving Level 2.
		Do ("click HUD menubtn", "wait 0.04", "click GUIManager LevelBtn true", "click GUIManager LevelBtn true");
		Do ("click menuController PlayBtn", "wait 0.04");
		Assert.True (Active ("Spawn3"));
		Assert.True (Active ("Pick3"));
		Assert.False (Active ("Drop3"));
		Assert.False (Active ("Pick1"));
		Assert.Equal (Position ("Spawn3"), Position ("Taxi"));
	}

	[Fact]
	public void ALevelOutsideOneToEightActivatesNoPoint ()
	{
		Do ("click HUD menubtn", "wait 0.04", "click GUIManager OnPlayInMenu");
		Do ("click menuController PlayBtn", "wait 0.04");
		Assert.False (Active ("Spawn1"));
		Assert.False (Active ("Pick1"));
		// (0, 0, -50) is where Scenes makes the taxi, so the assertion shows no spawn point moved
		// it.
		Assert.Equal (new Vector3 (0, 0, -50), Position ("Taxi"));
	}

	[Fact]
	public void PickupAndDropHoldTheTaxiThenHandControlBack ()
	{
		Do ("touch Taxi Pick1", "wait 0.02");
		Assert.Equal (RigidbodyConstraints.FreezePosition, Taxi ());
		Assert.True (Active ("OtherCamera"));
		Assert.False (Active ("RCCMainCamera"));
		Assert.False (Active ("Pick1"));
		Assert.True (Active ("Drop1"));
		// The hold must end between 5.5 and 6.1 seconds after the pickup: the taxi is still frozen
		// after the first wait and released after the second.
		Do ("wait 5.5");
		Assert.Equal (RigidbodyConstraints.FreezePosition, Taxi ());
		Do ("wait 0.6");
		Assert.Equal (RigidbodyConstraints.None, Taxi ());
		Assert.True (Active ("RCCMainCamera"));
		Do ("touch Taxi Drop1", "wait 0.02");
		Assert.True (Active ("OtherCamera"));
		Do ("touch Taxi PassangerZone");
		Assert.True (Active ("NextPassanger"));
	}

	[Fact]
	public void AnIgnoredTagChangesNothing ()
	{
		// Walker is untagged, so neither a touch nor a hit with it may print anything or change
		// any state.
		string log = Output ("touch Taxi Walker", "hit Taxi Walker", "wait 0.02");
		Assert.Equal ("", log);
		Assert.Equal (RigidbodyConstraints.None, Taxi ());
		Assert.False (Active ("GameOverPanel"));
		Assert.False (TaxiMovements.missionComplete);
	}

	[Fact]
	public void TheLevelTriggerSetsMissionComplete ()
	{
		Do ("touch Taxi LevelEnd");
		Assert.True (TaxiMovements.missionComplete);
	}

	[Fact]
	public void DirectionalArrowPointsAtThePickupThenTheDrop ()
	{
		// DirectionalArrow sits at the origin and Pick1 at (100, 0, 50), so facing it gives a yaw
		// of atan2(100, 50) = 63.43 degrees. After the pickup, Drop1 at (150, 0, 100) gives
		// atan2(150, 100) = 56.31.
		Assert.Equal (63.43, Yaw ("DirectionalArrow"), 2);
		Do ("touch Taxi Pick1", "wait 0.04");
		Assert.Equal (56.31, Yaw ("DirectionalArrow"), 2);
	}

	[Fact]
	public void HelperArrowPointsAtTheTarget ()
	{
		// HelperArrow at the origin, facing LevelEnd at (100, 0, 200), gives atan2(100, 200) =
		// 26.57 degrees.
		Assert.Equal (26.57, Yaw ("HelperArrow"), 2);
	}

	[Fact]
	public void HelperArrowHidesNearTheTargetAndKeepsOnlyYaw ()
	{
		Obj ("HelperArrow").transform.rotation = Quaternion.Euler (30, 90, 10);
		// At (100, 0, 197) the arrow is 3 units from LevelEnd, inside the DistanceToHide of 5 set
		// in Scenes.
		Do ("move HelperArrow 100 0 197", "wait 0.02");
		Assert.False (Obj ("ArrowMesh").GetComponent<MeshRenderer> ().enabled);
		Assert.Equal (new Vector3 (0, 90, 0), Obj ("HelperArrow").transform.rotation.eulerAngles);
	}

	[Fact]
	public void TrafficCarTurnsAtTheEndAndComesBack ()
	{
		// The expected turn after 10 seconds fits speed 10 over the 100 units between TrafficStart
		// and TrafficEnd. The car should be heading back at yaw 180, then home at yaw 0 ten
		// seconds later.
		Do ("wait 10");
		Assert.Equal (180, Yaw ("TrafficCar"));
		Assert.True (Position ("TrafficCar").z < 99);
		Do ("wait 10");
		Assert.Equal (0, Yaw ("TrafficCar"));
		Assert.True (Position ("TrafficCar").z < 10);
	}

	[Fact]
	public void WalkerGoesToItsFarEndAndBack ()
	{
		// This waits until Time.time, counted from the reset, reaches 20, so the checks fall at 20
		// and 40 seconds of game time however long the setup took. A precision of 0 compares z
		// rounded to whole units.
		Do ("wait " + (20 - Time.time));
		Assert.Equal (40, Position ("Walker").z, 0);
		Do ("wait 20");
		Assert.Equal (0, Position ("Walker").z, 0);
	}

	[Fact]
	public void TrafficHitsCountOncePerContactToGameOver ()
	{
		// Only the first hit of a contact counts, so a second hit without a part prints nothing.
		// Game over comes on the third counted hit.
		Assert.Contains ("Car Hit 1", Output ("hit Taxi TrafficCar"));
		Assert.DoesNotContain ("Car Hit", Output ("hit Taxi TrafficCar"));
		Assert.DoesNotContain ("Gameover", Output ("part Taxi TrafficCar", "hit Taxi TrafficCar"));
		Assert.Contains ("Gameover", Output ("part Taxi TrafficCar", "hit Taxi TrafficCar"));
	}

	[Fact]
	public void PauseStopsTheSceneUntilResumed ()
	{
		Vector3 car = Position ("TrafficCar");
		Do ("click HUD pausebtn", "wait 1");
		Assert.True (Active ("PausePanel"));
		Assert.Equal (car, Position ("TrafficCar"));
		Do ("click HUD resumebtn", "wait 0.1");
		Assert.False (Active ("PausePanel"));
		Assert.NotEqual (car, Position ("TrafficCar"));
		Do ("click HUD OnPause");
		Assert.Equal (0, Time.timeScale);
		Do ("click HUD OnPlay", "click HUD restartbtn", "wait 0.02");
		Assert.Equal (1, Time.timeScale);
		Assert.True (Active ("Pick1"));
		Do ("click HUD exitGame");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void HurdleHitStopsTimeBehindTheGameOverPanel ()
	{
		Do ("hit Taxi Hurdle");
		Assert.True (Active ("GameOverPanel"));
		Assert.Equal (0, Time.timeScale);
		Do ("click Taxi retrybtn", "wait 0.04");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Active ("GameOverPanel"));
		Do ("touch Taxi GameOverTrigger");
		Assert.True (Active ("GameOverPanel"));
		Do ("click Taxi gameover");
		Assert.False (Active ("GameOverPanel"));
		Do ("click Taxi menuBtn", "wait 0.02");
		Assert.Equal (0, Application.loadedLevel);
	}
}
