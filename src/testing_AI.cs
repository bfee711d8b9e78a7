using UnityEngine;

/// <summary>
/// Moves back and forth between its start position and farEnd, easing at both ends.
/// </summary>
public class testing_AI : MonoBehaviour {
	public Transform farEnd;
	Vector3 frometh,untoeth;
	float secondsForOneLength = 20;

	// Use this for initialization
	void Start () {
		// Both ends are captured once, so moving farEnd later has no effect.
		frometh = transform.position;
		untoeth = farEnd.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Time.time is scaled. With 20 seconds per length, one way takes 20 s and a round trip 40
		// s, and the motion stops while timeScale is 0.
		transform.position = Vector3.Lerp (frometh, untoeth, Mathf.SmoothStep (0f, 1f, Mathf.PingPong (Time.time / secondsForOneLength, 1)));
	}
}
