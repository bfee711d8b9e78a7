/*
 * Keeps an arrow pointing at a goal with yaw only, and hides its mesh once within DistanceToHide
 * of that goal. Update waits for the Start coroutine's short delay before doing anything.
 */
using UnityEngine;
using System.Collections;

public class Helper_Arrow : MonoBehaviour {

	
	public GameObject Target;
	public GameObject[] pickup;
	public GameObject[] DropPoint;
	private bool isPickUp = true;
	private bool isDrop;
	public float DistanceToHide;

	private bool Started;

	IEnumerator Start()
	{
		yield return new WaitForSeconds (0.02f);
		Started = true;
	}

	void Update()
	{
		if (Started) {
			Vector3 ang = transform.rotation.eulerAngles;
			ang.x = 0;
			ang.z = 0;
			transform.rotation = Quaternion.Euler (ang);

			// The flags go from pickup to drop to neither. The first frame aims at pickup[0], the
			// next at DropPoint[0], and after that neither branch runs again.
			if (isPickUp && !isDrop) {
				print ("picup arrow " + isPickUp);
				isPickUp = false;
				isDrop = true;
				if (pickup [0]) {
					if (Vector3.Distance (transform.position, pickup [0].transform.position) <= DistanceToHide) {
						GetComponentInChildren<MeshRenderer> ().enabled = false;
					} else {
						transform.LookAt (pickup [0].transform.position);
					}
				}
			} else if (!isPickUp && isDrop) {
				print ("drop arrow " + isDrop);
				isPickUp = false;
				isDrop = false;
				if (DropPoint [0]) {
					if (Vector3.Distance (transform.position, DropPoint [0].transform.position) <= DistanceToHide) {
						GetComponentInChildren<MeshRenderer> ().enabled = false;
					} else {
						transform.LookAt (DropPoint [0].transform.position);
					}
				}
			}
		
			// Runs after the steps above, so a set Target overrides their aim in the same frame.
			// Once hidden, the mesh is not re-enabled here.
			if(Target && Target!=null){
				if (Vector3.Distance (transform.position,Target.transform.position) <= DistanceToHide) {
					GetComponentInChildren<MeshRenderer> ().enabled = false;
				} else {
					transform.LookAt (Target.transform.position);
				}

			}
			
		}
	}
}
