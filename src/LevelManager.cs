/*
 * Sets up a level scene from StaticVariables.currLevel. Start first deactivates every spawn,
 * pickup and drop point, then LevelSetting enables the set belonging to the current level and
 * moves the player car to its spawn point.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	public GameObject playerCar;
	public GameObject[] spawnPoints;
	public GameObject[] pickupPoints;
	public GameObject[] dropPoints;
	// Use this for initialization
	void Start () {
		// Clearing every point first leaves only the current level's set active.
		for (int i = 0; i < pickupPoints.Length; i++) {
			pickupPoints [i].SetActive (false);
		}
		for (int i = 0; i < dropPoints.Length; i++) {
			dropPoints [i].SetActive (false);
		}
		for (int i = 0; i < spawnPoints.Length; i++) {
			spawnPoints [i].SetActive (false);
		}
		LevelSetting ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Level n uses index n-1 in all three arrays. For example, currLevel 3 enables spawnPoints[2],
	/// pickupPoints[2] and dropPoints[2] and places the car at spawnPoints[2]. Each array needs at
	/// least n entries, and a level outside 1 to 8 leaves every point off and the car where it was.
	/// </summary>
	public void LevelSetting()
	{
		if (StaticVariables.currLevel == 1) {
			spawnPoints [0].SetActive (true);
			playerCar.transform.position = spawnPoints [0].transform.position;
			pickupPoints [0].SetActive (true);
			dropPoints [0].SetActive (true);
		} else  if (StaticVariables.currLevel == 2) {
			spawnPoints [1].SetActive (true);
			playerCar.transform.position = spawnPoints [1].transform.position;
			pickupPoints [1].SetActive (true);
			dropPoints [1].SetActive (true);
		}else  if (StaticVariables.currLevel == 3) {
			spawnPoints [2].SetActive (true);
			playerCar.transform.position = spawnPoints [2].transform.position;
			pickupPoints [2].SetActive (true);
			dropPoints [2].SetActive (true);
		}else if (StaticVariables.currLevel == 4) {
			spawnPoints [3].SetActive (true);
			playerCar.transform.position = spawnPoints [3].transform.position;
			pickupPoints [3].SetActive (true);
			dropPoints [3].SetActive (true);
		}else  if (StaticVariables.currLevel == 5) {
			spawnPoints [4].SetActive (true);
			playerCar.transform.position = spawnPoints [4].transform.position;
			pickupPoints [4].SetActive (true);
			dropPoints [4].SetActive (true);
		}else if (StaticVariables.currLevel == 6) {
			spawnPoints [5].SetActive (true);
			playerCar.transform.position = spawnPoints [5].transform.position;
			pickupPoints [5].SetActive (true);
			dropPoints [5].SetActive (true);
		}else if (StaticVariables.currLevel == 7) {
			spawnPoints [6].SetActive (true);
			playerCar.transform.position = spawnPoints [6].transform.position;
			pickupPoints [6].SetActive (true);
			dropPoints [6].SetActive (true);
		}else if (StaticVariables.currLevel == 8) {
			spawnPoints [7].SetActive (true);
			playerCar.transform.position = spawnPoints [7].transform.position;
			pickupPoints [7].SetActive (true);
			dropPoints [7].SetActive (true);

		}
	}
}
