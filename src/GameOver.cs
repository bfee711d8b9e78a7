/*
 * Hides the game-over panel at start and shows it when any collider enters this object's trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOver : MonoBehaviour {
	public GameObject GameOverPanel;
	
	void Start () {
		GameOverPanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter(Collider other){
		Debug.Log ("hello");
		GameOverPanel.SetActive (true);
	}
}
