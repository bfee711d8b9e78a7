using UnityEngine;

/// <summary>
/// Swaps between the two panels so only one is visible at a time.
/// </summary>
public class menuScript : MonoBehaviour {
	public GameObject levelMenu, MainMenu;
	// Use this for initialization
	void Start () {
		MainMenu.SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	}
	public void levelMenutbn()
	{
		MainMenu.SetActive (false);
		levelMenu.SetActive (true);
	}
	public void BackBtn()
	{
		levelMenu.SetActive (false);
		MainMenu.SetActive (true);
	}
}
