/*
 * Checks the menu scene by sending GUIManager, menuScript and menuController messages, then
 * reading GameManager's state, GUIManager's unlockedLevels, the Instructiontext and which panels
 * are active. Each test begins from a fresh install with one unlocked level, and most state
 * changes are read after one frame of "wait 0.02".
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menu scene: panels, level and mission selection, menu states and progress.
/// </summary>
public class MenuTests : Game {
	static GameManager.MainStates State ()
	{
		return GameManager.Instance.mainstate;
	}

	static int Unlocked ()
	{
		return Obj ("GUIManager").GetComponent<GUIManager> ().unlockedLevels;
	}

	[Fact]
	public void MenuPanelsOpenTheLevelMenuAndGoBack ()
	{
		Do ("click menuScript levelMenutbn");
		Assert.True (Active ("LevelMenu"));
		Assert.False (Active ("MainMenu"));
		Do ("click menuScript BackBtn");
		Assert.False (Active ("LevelMenu"));
		Assert.True (Active ("MainMenu"));
	}

	[Fact]
	public void PlayShowsTheLoadingImageThenLoadsTheGameplayScene ()
	{
		// The scene load is deferred to the end of a frame, so the scene is still 0 right after
		// the click and 1 after one frame.
		Do ("click GUIManager PlayGame");
		Assert.True (Active ("LoadingImg"));
		Assert.Equal (0, Application.loadedLevel);
		Do ("wait 0.02");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectionStartsWithOneUnlockedLevelAndWraps ()
	{
		Assert.Equal ("Level 1", Text ());
		Assert.True (Active ("StartBtn"));
		// Selection wraps: back from Level 1 is Level 8, forward from 8 is Level 1, and only the
		// selected level's image is active.
		Do ("click GUIManager LevelBtn false");
		Assert.Equal ("Level 8", Text ());
		Assert.True (Active ("LevelImage8"));
		Assert.False (Active ("LevelImage1"));
		Do ("click GUIManager LevelBtn true");
		Assert.Equal ("Level 1", Text ());
	}

	[Fact]
	public void LevelsAboveTheUnlockedCountAreLocked ()
	{
		Assert.Equal (1, Unlocked ());
		// Level 2 is above the one unlocked level, so the start button hides and the unlock text
		// shows. Mission1 and Mission2 pick a level directly.
		Do ("click GUIManager LevelBtn true");
		Assert.Equal ("Level 2", Text ());
		Assert.False (Active ("StartBtn"));
		Assert.True (Active ("UnlockText"));
		Do ("click GUIManager Mission1");
		Assert.True (Active ("StartBtn"));
		Do ("click GUIManager Mission2");
		Assert.True (Active ("UnlockText"));
	}

	[Fact]
	public void MissionSelectionStepsThroughEveryMission ()
	{
		Do ("click GUIManager OnPlayInMenu", "wait 0.02");
		Assert.Equal (GameManager.MainStates.MISSIONSELECTION, State ());
		Assert.True (Active ("MissionSelectionPanel"));
		// The arrows move currLevel by one; after the right and left arrows it is 0 again, and
		// each NextMission then steps it by one.
		Do ("click GUIManager rightArrowCLick");
		Assert.Equal (1, StaticVariables.currLevel);
		Do ("click GUIManager leftArrowCLick");
		for (int mission = 1; mission <= 8; mission++) {
			Assert.Equal (mission - 1, StaticVariables.currLevel);
			Assert.True (Active ("LevelImage" + mission));
			// mission % 8 + 1 names the following image, which after 8 wraps to LevelImage1.
			Assert.False (Active ("LevelImage" + (mission % 8 + 1)));
			Do ("click GUIManager NextMission");
		}
	}

	[Fact]
	public void MenuStatesShowTheirPanels ()
	{
		Do ("click GUIManager OnOptions", "wait 0.02");
		Assert.True (Active ("OptionsPanel"));
		Do ("click GUIManager BackinGame", "wait 0.02");
		Assert.True (Active ("GameHUD"));
		Assert.False (Active ("OptionsPanel"));
		Do ("click GUIManager controlbtn", "click GUIManager BackTOMenu", "wait 0.02");
		Assert.False (Active ("ControlPanel"));
		Assert.True (Active ("MainMenuPanel"));
		Do ("click GUIManager OnQuit", "wait 0.02");
		Assert.True (Active ("QuitPanel"));
		Do ("click GUIManager NoBtn");
		Assert.False (Active ("QuitPanel"));
		Do ("click GUIManager QuitNo", "click GUIManager StartLevel", "wait 0.02");
		Assert.Equal (GameManager.MainStates.GAME, State ());
		Do ("click GUIManager QuitYes");
		Assert.True (Engine.quit);
	}

	[Fact]
	public void EscapeMovesOneStateAPress ()
	{
		// A pressed key is down for the next frame only, so the extra 0.1 seconds of frames leaves
		// the state at QUIT.
		Do ("key Escape", "wait 0.02");
		Assert.Equal (GameManager.MainStates.QUIT, State ());
		Assert.True (Active ("QuitPanel"));
		Do ("wait 0.1");
		Assert.Equal (GameManager.MainStates.QUIT, State ());
		Do ("key Escape", "wait 0.02");
		Assert.Equal (GameManager.MainStates.MENU, State ());
		Assert.False (Active ("QuitPanel"));
		// Escape sends mission selection and options back to MENU, and the game state to PAUSE
		// with time stopped.
		Do ("click GUIManager OnPlayInMenu", "key Escape", "wait 0.02");
		Assert.Equal (GameManager.MainStates.MENU, State ());
		Do ("click GUIManager OnOptions", "key Escape", "wait 0.02");
		Assert.Equal (GameManager.MainStates.MENU, State ());
		Do ("click GUIManager GameState", "key Escape", "wait 0.02");
		Assert.Equal (GameManager.MainStates.PAUSE, State ());
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseResumeRestartAndQuitFromTheMenuScene ()
	{
		Do ("click GUIManager OnPause", "wait 0.02");
		Assert.True (Active ("PausePanel"));
		Assert.Equal (0, Time.timeScale);
		Do ("click GUIManager OnResume", "wait 0.02");
		Assert.Equal (GameManager.MainStates.GAME, State ());
		Assert.Equal (1, Time.timeScale);
		Do ("click GUIManager OnRestart", "wait 0.02");
		Assert.Equal (0, Application.loadedLevel);
		Do ("click GUIManager OnQuitInGame", "wait 0.02");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MissionCompleteUnlocksOnlyTheNextLevelAndSavesIt ()
	{
		// In the menu state the count stays at 1. After OnPlayInMenu, the panel shows and 2 is
		// saved, and the field reads 2 after the next call and stays 2 on a repeat. It is still 2
		// after the reload because PlayerPrefs outlive scene loads.
		Do ("click GUIManager MissionComplete");
		Assert.Equal (1, Unlocked ());
		Do ("click GUIManager OnPlayInMenu", "click GUIManager MissionComplete", "wait 0.02");
		Assert.True (Active ("MissionCompletePanel"));
		Assert.Equal (2, PlayerPrefs.GetInt ("UnlockedLevels"));
		Do ("click GUIManager MissionComplete");
		Assert.Equal (2, Unlocked ());
		Do ("click GUIManager OnRestart", "wait 0.04");
		Assert.Equal (2, Unlocked ());
	}

	[Fact]
	public void GameOverStateShowsItsPanel ()
	{
		Do ("click GUIManager GameOver", "wait 0.02");
		Assert.Equal (GameManager.MainStates.GAMEOVER, State ());
		Assert.True (Active ("GameOverPanel"));
	}

	[Fact]
	public void ResetClearsTheSharedGameValues ()
	{
		// The values are first set away from their defaults, so each assert sees resetVariables
		// change them.
		StaticVariables.curScore = 5;
		StaticVariables.isGameover = true;
		StaticVariables.isFirstGame = false;
		StaticVariables.resetVariables ();
		Assert.Equal (0, StaticVariables.curScore);
		Assert.False (StaticVariables.isGameover);
		Assert.True (StaticVariables.isFirstGame);
	}
}
