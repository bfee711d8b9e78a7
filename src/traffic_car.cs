/*
 * Moves car1 back and forth between startPoint and endPoint at speed units per second, turning it
 * around at the far end.
 */
using UnityEngine;

public class traffic_car : MonoBehaviour {
	public Transform endPoint;
	public Transform startPoint;
	public Transform car1;
	public float speed;
	bool isForward = true;
	bool isBackward;
	bool isRotate;

	// Use this for initialization
	void Start () {

	}

	// Update is called once per frame
	void Update () {
	

		// With speed 10 at 60 frames per second, step is about 0.17 units per frame.
		float step = speed * Time.deltaTime;
		if (isForward) {
			car1.position = Vector3.MoveTowards (car1.position, endPoint.position, step);
			// While going forward, the rotation is forced to face forward every frame, which also
			// undoes the 180-degree turn after a return trip.
			car1.rotation = Quaternion.Euler (0, 0, 0);
			if (Vector3.Distance (car1.position, endPoint.position) <= 1) {
				car1.rotation = Quaternion.Euler (0, 180, 0);
				isForward = false;
				isBackward = true;
				isRotate = true;

			}
		} 
		// This is not an else, so on the frame the forward leg ends the return leg also moves the
		// car.
		if (isBackward) {
			car1.position = Vector3.MoveTowards (car1.position, startPoint.position, step);
			if (Vector3.Distance (car1.position, startPoint.position) <= 1) {
				isForward = true;
				isBackward = false;
			}
		}
	}
}
