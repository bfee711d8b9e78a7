/*
 * Drives the menu, mission-selection and in-game UI from one shared state,
 * GameManager.Instance.mainstate. Button handlers mostly just set that state, and some also change
 * Time.timeScale or StopScene. Update then reads the state every frame, handles the Escape key,
 * activates the panel that matches the state and deactivates the others. Mission selection keeps
 * the chosen level in StaticVariables.currLevel and the player's progress in unlockedLevels, which
 * is read from and written to PlayerPrefs under "UnlockedLevels". Playing a mission or leaving a
 * game loads scene 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour {
	public Text Instructiontext;
	public bool Isplaying = false;
	/// <summary>
	/// Set true by OnPause, OnOptions, OnRestart, GameOver and MissionComplete, and set false by
	/// OnResume and BackinGame.
	/// </summary>
	public bool StopScene;
	public bool Inoptions = false;
	/// <summary>
	/// Number of levels the player may start. A level is startable when its 1-based number is at
	/// most this value, or when its 0-based index is below it.
	/// </summary>
	public int unlockedLevels;

	public GameObject[] Levelsimages;		// mission selection panels


	public GameObject LoadingImg;


	public GameObject mainMenuObj;
	public GameObject gameHUDObj;
	public GameObject pauseObj;
	public GameObject missionselectionObj;
	public GameObject gameOverObj;
	public GameObject OptionsObj;
	public GameObject quitObj;
	public GameObject MissioncompleteObj;
	public GameObject LoadObj;
	public GameObject EnemTaskCompleted;
	public GameObject NextBtn;
	public GameObject PrevBtn;
    /// <summary>
    /// StartBtn and unlockText are always toggled as a pair, so after any selection method exactly
    /// one of them is active.
    /// </summary>
    public GameObject StartBtn;
    public GameObject unlockText;

    public GameObject ControlPanel;

	/// <summary>
	/// Each Mission method sets this, from 1 for the first three missions up to 6 for Mission8.
	/// </summary>
	public int enemiesnumber = 0;
	private int unlocking;
	private int counter;

	/// <summary>
	/// Singleton reference, assigned in Awake. If several instances wake, the last one is the one
	/// returned.
	/// </summary>
	private static GUIManager instance;
	public static GUIManager Instance{
		get{return instance;}
	}
	/// <summary>
	/// Time.timeScale is global and keeps its value across scene loads, so resetting it here stops
	/// a scene reached from a paused state from staying frozen. The screen is also kept from
	/// dimming.
	/// </summary>
	void Awake(){
		instance = this;
		Time.timeScale = 1f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start () {
		
		// GetInt returns 0 when the key is absent, so this block runs only while no flag is stored
		// and starts progress at one unlocked level. The default of 7 below then applies only if
		// "UnlockedLevels" is missing while the flag is present.
		if (PlayerPrefs.GetInt ("isFirst") == 0) {
			PlayerPrefs.SetInt ("isFirst", 1);
			PlayerPrefs.SetInt ("UnlockedLevels", 1);
		}

		unlockedLevels = PlayerPrefs.GetInt ("UnlockedLevels", 7);
		// Selection always opens on level 1, which MissionSelect treats as 1-based and shows with
		// Levelsimages[0].
		StaticVariables.currLevel = 1;
		MissionSelect ();
		

			}
	/// <summary>
	/// Hides both menus and loads scene 1, with the loading image shown.
	/// </summary>
	public void PlayGame(){
		mainMenuObj.SetActive(false);
		missionselectionObj.SetActive(false);
		SceneManager.LoadScene(1);
		LoadingImg.SetActive(true);
	}

	/// <summary>
	/// Steps forward using the 0-based index that the Mission methods store. For example, index 2
	/// calls Mission4, which sets the index to 3. At index 5 or above nothing happens.
	/// </summary>
	public void rightArrowCLick(){
		if (StaticVariables.currLevel == 0) {
			PrevBtn.SetActive(true);
			NextBtn.SetActive(true);
			Mission2 ();
		} else if (StaticVariables.currLevel == 1) {
			Mission3 ();
		} else if (StaticVariables.currLevel == 2) {
			Mission4 ();
		} else if (StaticVariables.currLevel == 3) {
			Mission5 ();
		} else if (StaticVariables.currLevel == 4) {
			Mission6 ();
		}
	}
	/// <summary>
	/// Steps back by one index: 5 calls Mission5 (index 4) and 1 calls Mission1 (index 0). At index
	/// 0, or above 5, nothing changes.
	/// </summary>
	public void leftArrowCLick(){
	
		if (StaticVariables.currLevel == 5) {
			NextBtn.SetActive(true);
			PrevBtn.SetActive(true);
			Mission5 ();
		} else if (StaticVariables.currLevel == 4) {
			Mission4 ();
		} else if (StaticVariables.currLevel == 3) {
			Mission3 ();
		} else if (StaticVariables.currLevel == 2) {
			Mission2 ();
		} else if (StaticVariables.currLevel == 1) {
			Mission1 ();
		}
	}
	/// <summary>
	/// Each MissionN stores the 0-based index N-1 and enables the start button only when
	/// unlockedLevels is greater than that index. With unlockedLevels 1, only Mission1 is
	/// startable. It then shows only that mission's panel and sets the instruction text and enemy
	/// count.
	/// </summary>
	public void Mission1(){
		StaticVariables.currLevel = 0;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		// Levelsimages needs an entry at index currLevel, so Mission8 needs at least eight panels.
		Levelsimages [	StaticVariables.currLevel].SetActive (true);
	
		Instructiontext.text = "Sample text for car pickup";

		enemiesnumber = 1;
	}
	public void Mission2(){
		StaticVariables.currLevel = 1;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [	StaticVariables.currLevel ].SetActive (true);
		Instructiontext.text = "sample text for car pickup ";
		enemiesnumber = 1;
	}
	public void Mission3(){
		
		StaticVariables.currLevel = 2;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [	StaticVariables.currLevel ].SetActive (true);
		Instructiontext.text = "sample text for car pickup";
		enemiesnumber = 1;
	}
	public void Mission4(){
		
		StaticVariables.currLevel = 3;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
	}
		Levelsimages [StaticVariables.currLevel].SetActive (true);
		Instructiontext.text = "sample car pickup ";

		enemiesnumber = 2;
	}
	public void Mission5(){
		
		StaticVariables.currLevel =4  ;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [StaticVariables.currLevel].SetActive (true);
		Instructiontext.text = "sample text for car pickup";
		enemiesnumber = 3;
	}
	public void Mission6(){
		
		StaticVariables.currLevel = 5;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [StaticVariables.currLevel].SetActive (true);
		Instructiontext.text = "sample text for car pickup";
		enemiesnumber = 4;
	}
	/// <summary>
	/// In this class, Mission7 and Mission8 are reached only through NextMission, because the arrow
	/// handlers stop at Mission6.
	/// </summary>
	public void Mission7(){
		
		StaticVariables.currLevel = 6;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [StaticVariables.currLevel].SetActive (true);
		Instructiontext.text = "sample text for car pickup";
		enemiesnumber = 5;
	}
	public void Mission8(){
		
		StaticVariables.currLevel = 7;
		if(unlockedLevels > StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		Levelsimages [StaticVariables.currLevel].SetActive (true);
		Instructiontext.text = "sample text for car pickup";
		enemiesnumber = 6;
	}
	/// <summary>
	/// Moves through levels 1 to maxLevels with wrap-around and then redraws through MissionSelect.
	/// With maxLevels 8, "next" from 8 gives 9, which wraps to 1, and "previous" from 1 gives 0,
	/// which wraps to 8.
	/// </summary>
	public void LevelBtn(bool isNext){
		if (isNext) {
			StaticVariables.currLevel++;
			if (StaticVariables.currLevel > StaticVariables.maxLevels) {
				StaticVariables.currLevel = 1;
			}
			MissionSelect ();
		} else {
			StaticVariables.currLevel--;
			if (StaticVariables.currLevel <= 0) {
				StaticVariables.currLevel = StaticVariables.maxLevels;
			}
			MissionSelect ();
		}
	}
	/// <summary>
	/// Treats currLevel as 1-based: level n is startable when unlockedLevels &gt;= n, and it shows
	/// Levelsimages[n-1]. For example, level 3 with unlockedLevels 2 shows panel index 2, hides the
	/// start button and shows the unlock text.
	/// </summary>
	public void MissionSelect(){
		
		if(unlockedLevels >= StaticVariables.currLevel)
		{
			StartBtn.SetActive (true);
			unlockText.SetActive (false);
		}
		else 
		{
			StartBtn.SetActive (false);
			unlockText.SetActive (true);
		}
		for (int i = 0; i < Levelsimages.Length; i++) {
			Levelsimages [i].SetActive (false);
		}
		// Requires currLevel to be between 1 and Levelsimages.Length. Start and LevelBtn keep it
		// at 1 or higher.
		Levelsimages [StaticVariables.currLevel-1].SetActive (true);
		levelTextImage();
	}
	/// <summary>
	/// Writes "Level n" for n from 1 to 8. Any other value leaves the previous text in place.
	/// </summary>
	void levelTextImage()
	{
		if (StaticVariables.currLevel == 1) {
			Instructiontext.text = "Level 1";
		} else if (StaticVariables.currLevel == 2) {
			Instructiontext.text = "Level 2";
		} else if (StaticVariables.currLevel == 3) {
			Instructiontext.text = "Level 3";
		} else if (StaticVariables.currLevel == 4) {
			Instructiontext.text = "Level 4";
		} else if (StaticVariables.currLevel == 5) {
			Instructiontext.text = "Level 5";
		} else if (StaticVariables.currLevel == 6) {
			Instructiontext.text = "Level 6";
		} else if (StaticVariables.currLevel == 7) {
			Instructiontext.text = "Level 7";
		} else if (StaticVariables.currLevel == 8) {
			Instructiontext.text = "Level 8";
		}


	}
	/// <summary>
	/// Only changes the state. On the next frame Update shows the HUD, because the HUD object is
	/// still inactive.
	/// </summary>
	public void GameState(){
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
	/// <summary>
	/// Unlike OnPause, this leaves Time.timeScale unchanged, so the game keeps running behind the
	/// options panel.
	/// </summary>
	public void OnOptions()
	{
		Inoptions = true;
		StopScene = true;
		GameManager.Instance.mainstate = GameManager.MainStates.OPTIONS;
	}
	public void BackinGame()
	{
		Inoptions = false;
		StopScene = false;
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}
	public void MoreApps(){
	}
	public void RateUs(){
	}
	public void share()
	{
	}

	public GameObject left,right;
	/// <summary>
	/// OnRight and OnLeft only activate their arrow objects; nothing in this class deactivates
	/// them.
	/// </summary>
	void OnRight()
	{
		right.SetActive (true);
	}
	void OnLeft()
	{
		left.SetActive (true);
	}

	public void OnQuit(){
		GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
	}

	public void QuitYes(){
		Application.Quit ();
	}
	/// <summary>
	/// Hides the quit dialog and returns to MENU. The main menu is already showing from the QUIT
	/// branch of Update, so the MENU branch finds nothing to change.
	/// </summary>
	public void QuitNo(){
		quitObj.SetActive (false);
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		Time.timeScale = 1f;
	}
	/// <summary>
	/// Resumes time before loading scene 1, because a timeScale of 0 would otherwise carry into the
	/// loaded scene.
	/// </summary>
	public void OnQuitInGame(){
		Time.timeScale = 1f;
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		LoadingImg.SetActive (true);
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Reloads whichever scene is currently loaded, with time resumed.
	/// </summary>
	public void OnRestart(){
		StopScene = true;
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevel);
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
	}

	public void OnResume(){
		GameManager.Instance.mainstate = GameManager.MainStates.GAME;
		Time.timeScale = 1f;
		StopScene = false;
	}
	/// <summary>
	/// Stops time by setting Time.timeScale to 0. OnResume, QuitNo, NextMission and the
	/// scene-loading handlers set it back to 1.
	/// </summary>
	public void OnPause(){
		StopScene = true;
		Debug.Log("IN PAUSE");
		GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
		Time.timeScale = 0f;
	}

	public void GameOver(){
		Debug.Log ("GAmeOverCalling");
		StopScene = true;
		GameManager.Instance.mainstate = GameManager.MainStates.GAMEOVER;
	}
	/// <summary>
	/// Unlocks one more level only when the finished level equals unlockedLevels-1. With
	/// unlockedLevels 3, finishing currLevel 2 raises it to 4 and saves it to PlayerPrefs;
	/// finishing any other level leaves progress unchanged.
	/// </summary>
	public void MissionComplete(){
		StopScene = true;
		if (StaticVariables.currLevel == unlockedLevels-1) {
			unlockedLevels++;
			PlayerPrefs.SetInt ("UnlockedLevels", unlockedLevels);
		}
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONCOMPLETE;
	}
	/// <summary>
	/// Returns to the selection screen and advances one mission by 0-based index, for indexes 0 to
	/// 6. At index 7 or above, only the state and timeScale change.
	/// </summary>
	public void NextMission(){
		Time.timeScale = 1f;
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONSELECTION;
		if (StaticVariables.currLevel == 0) {
			Mission2 ();
		} else if (StaticVariables.currLevel == 1) {
			Mission3 ();
		} else if (StaticVariables.currLevel == 2) {
			Mission4 ();
		} else if (StaticVariables.currLevel == 3) {
			Mission5 ();
		} else if (StaticVariables.currLevel == 4) {
			Mission6 ();
		} else if (StaticVariables.currLevel == 5) {
			Mission7 ();
		} else if (StaticVariables.currLevel == 6) {
			Mission8 ();
		}
	}
	/// <summary>
	/// Opens selection at Mission1 (index 0) with both arrow buttons shown.
	/// </summary>
	public void OnPlayInMenu()
	{
		GameManager.Instance.mainstate = GameManager.MainStates.MISSIONSELECTION;
		Mission1 ();
		PrevBtn.SetActive (true);
		NextBtn.SetActive (true);
	}
	public void StartLevel()
	{
			GameManager.Instance.mainstate =GameManager.MainStates.GAME;
		}
	/// <summary>
	/// Activates the main menu directly, so Update's MENU branch finds it active and does not touch
	/// the other panels. ControlPanel is closed here because Update never changes it.
	/// </summary>
	public void BackTOMenu(){
		GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		quitObj.SetActive (false);
		missionselectionObj.SetActive (false);
		mainMenuObj.SetActive (true);
		ControlPanel.SetActive (false);

	}

	public void MsgDeactive(){
	}


	/// <summary>
	/// Escape moves between states: MENU and QUIT switch back and forth, GAME pauses, and OPTIONS
	/// or MISSIONSELECTION return to MENU. Other states ignore the key.
	/// </summary>
	void Update () {
	
		if (Input.GetKeyDown(KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MENU) {
			GameManager.Instance.mainstate = GameManager.MainStates.QUIT;
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.QUIT) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.GAME) {
			Debug.Log ("ingame");
			GameManager.Instance.mainstate = GameManager.MainStates.PAUSE;
			 OnPause ();
		} else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}
		else if (Input.GetKeyDown (KeyCode.Escape) && GameManager.Instance.mainstate == GameManager.MainStates.MISSIONSELECTION) {
			GameManager.Instance.mainstate = GameManager.MainStates.MENU;
		}

		// Each branch shows the panel for the current state and hides the rest. Most branches are
		// guarded by that panel's activeSelf, so they run once per change. The MENU branch also
		// runs while the quit dialog is still open, which closes it.
		if (GameManager.Instance.mainstate == GameManager.MainStates.MENU && (!mainMenuObj.activeSelf || quitObj.activeSelf)) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (true);
			missionselectionObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);

		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSIONSELECTION && !missionselectionObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			missionselectionObj.SetActive (true);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAME && !gameHUDObj.activeSelf) {
			Debug.Log ("Enetring times");
			gameHUDObj.SetActive (true);
			mainMenuObj.SetActive (false);
			missionselectionObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.PAUSE) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			pauseObj.SetActive (true);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.GAMEOVER) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);
			gameOverObj.SetActive (true);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.MISSIONCOMPLETE && !MissioncompleteObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			MissioncompleteObj.SetActive (true);
			pauseObj.SetActive (false);
			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.OPTIONS && !OptionsObj.activeSelf) {
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (false);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (true);
			quitObj.SetActive (false);
		} else if (GameManager.Instance.mainstate == GameManager.MainStates.QUIT && !quitObj.activeSelf) {
			// Keeps the main menu visible behind the quit dialog.
			gameHUDObj.SetActive (false);
			mainMenuObj.SetActive (true);
			pauseObj.SetActive (false);
			MissioncompleteObj.SetActive (false);

			gameOverObj.SetActive (false);
			OptionsObj.SetActive (false);
			quitObj.SetActive (true);
		}
	}
	/// <summary>
	/// ControlPanel is opened here and closed only by BackTOMenu.
	/// </summary>
	public void controlbtn()
	{
		ControlPanel.SetActive (true);
	}
	public void NoBtn()
	{
		quitObj.SetActive (false);
	}
}
