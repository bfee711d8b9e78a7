/*
 * Ends the game when the player hits an object tagged "Hurdle": it shows the game-over panel and
 * stops time. The panel's buttons then retry, return to the menu or quit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class player : MonoBehaviour {
	
	public GameObject gameOverPanel;
	

	// Use this for initialization
	void Start () {
		gameOverPanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Hurdle") {
			gameOverPanel.SetActive (true);
			Time.timeScale = 0;
			Debug.Log ("game over");
		}
	}
	public void gameover()
	{
		gameOverPanel.SetActive (false);
	}
	public void exitGame()
	{
		Application.Quit();
	}

	/// <summary>
	/// timeScale is set back to 1 before reloading, because it stays at 0 across scene loads after
	/// a hurdle hit.
	/// </summary>
	public void retrybtn()
	{
		Time.timeScale = 1;
		gameOverPanel.SetActive (false);
		SceneManager.LoadScene (1);
	}
	public void pausebtn()
	{
		
	}
	public void playbtn()
	{
		Time.timeScale = 1;
	}
	public void menuBtn()
	{
		SceneManager.LoadScene (0);
		gameOverPanel.SetActive (false);
	}
}
