/*
 * Runs the taxi's stops: entering a pickup or drop trigger freezes the car's position and switches
 * to a second camera, and Update releases the car when CameraHold runs out. The static flags are
 * shared by every instance and are reset in Start.
 */
using UnityEngine;

public class TaxiMovements : MonoBehaviour {
	public GameObject pickPoint;
	public GameObject dropPoint;
	public GameObject nextPassanger;
	public GameObject OtherCamera;
	public GameObject RCCMainCamera;
	public float CameraHold = 6;
	public static bool moveTaxi = true;
	public static bool missionComplete = false;

	// Use this for initialization
	void Start () {
		dropPoint.SetActive (false);
		moveTaxi = true;
		missionComplete = false;

	}
	
	// Update is called once per frame
	void Update () {

		// Setting moveTaxi to false requests a stop for one frame. This branch applies the freeze
		// and sets the flag back to true, so the countdown below starts from 6.
		if (moveTaxi == false) {
			GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezePosition;
			RCCMainCamera.SetActive (false);
			OtherCamera.SetActive (true);
			CameraHold = 6f;
			moveTaxi = true;
		
		} else if(moveTaxi == true) {
			// The car stays frozen on the other camera for 6 seconds before control returns.
			CameraHold -= Time.deltaTime;
			// The countdown also runs when no stop is pending, so every 6 seconds the constraints
			// are cleared and the main camera is reactivated.
			if (CameraHold < 0) {
		
				GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				OtherCamera.SetActive (false);
				RCCMainCamera.SetActive (true);
				CameraHold = 6f;
			}
		}
	}
	/// <summary>
	/// The tags are checked independently, so one trigger can match more than one of these
	/// branches.
	/// </summary>
	void OnTriggerEnter(Collider Col){
		if (Col.gameObject.tag == "PickPoint1") {
			moveTaxi = false;
			pickPoint.SetActive (false);
			dropPoint.SetActive (true);
		}
		if (Col.gameObject.tag == "DropPoint1") {
			moveTaxi = false;
		}
		if (Col.gameObject.tag == "PassangerActivate") {

			nextPassanger.SetActive (true);
		}
		if (Col.gameObject.tag == "LevelTrigger") {
			Debug.Log ("mission Complete");
			missionComplete = true;
		}

	}
}
