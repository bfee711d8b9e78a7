/*
 * Pause-menu button handlers: pausing sets Time.timeScale to 0 and shows the panel, resuming hides
 * the panel and restores time, and the menu and restart buttons load scene 0 or 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class gameplay : MonoBehaviour {
	public GameObject PausePanel;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
		public void OnPause()
	{
		Time.timeScale = 0;
	}
	
	public void OnPlay()
	{
		Time.timeScale = 1;
	}
	
	public void exitGame()
	{
		Application.Quit();
	}
	
	public void pausebtn()
	{
		PausePanel.SetActive (true);
		Time.timeScale = 0;
	}
	public void menubtn()
	{
		SceneManager.LoadScene (0);
	}
	public void playbtn()
	{
		Time.timeScale = 1;
	}
	public void resumebtn()
	{
		PausePanel.SetActive (false);
		Time.timeScale = 1;
	}
	public void restartbtn()
	{
		SceneManager.LoadScene (1);
		Time.timeScale = 1;
	}
}
