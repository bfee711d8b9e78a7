// The example host: plays the engine's part for the game's scripts. It registers the two scenes,
// loads build index 0 and runs one command a line from standard input (see the README).
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// One frame advances Time by 0.02 seconds before timeScale is applied, so "wait 1" runs about
	/// 50 frames.
	/// </summary>
	public const float FrameLength = 0.02f;

	public static void Main ()
	{
		Start ();
		string line;
		// A script that calls Application.Quit sets Engine.quit, which ends the loop even with
		// input left.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			Do (line);
		}
	}

	// Loads the menu scene and runs its first frame.
	public static void Start ()
	{
		Scenes.Register ();
		Engine.Load (0);
		Engine.Frame (FrameLength);
	}

	public static void Do (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Each of these falls to the "can't read" line below: a missing word
		// (IndexOutOfRangeException), a bad number or key (a parse exception), an unknown or
		// inactive name (ArgumentException from Find), and a command that matches no case.
		try {
			switch (words [0]) {
			case "wait":
				// Whole frames run until the seconds are used up, so the time rounds up: "wait
				// 0.05" runs frames with 0.05, 0.03 and 0.01 left, three in all, floating-point
				// drift aside.
				for (float left = Number (words [1]); left > 0 && !Engine.quit; left -= FrameLength) {
					Engine.Frame (FrameLength);
				}
				return;
			case "key":
				Engine.Press (Enum.Parse<KeyCode> (words [1]));
				return;
			case "click":
				// The optional fourth word becomes the message's one argument: "true" or "false"
				// becomes a bool, and anything else a float.
				Find (words [1]).SendMessage (words [2], words.Length > 3 ? Argument (words [3]) : null);
				return;
			case "move":
				Find (words [1]).transform.position = new Vector3 (Number (words [2]), Number (words [3]), Number (words [4]));
				return;
			case "touch":
				// For a touch, each object receives the other's Collider, and one is added to the
				// other object if it has none.
				Both (words, "OnTriggerEnter", o => o.GetComponent<Collider> () ?? o.AddComponent<Collider> ());
				return;
			case "hit":
				Both (words, "OnCollisionEnter", o => new Collision { gameObject = o });
				return;
			case "part":
				Both (words, "OnCollisionExit", o => new Collision { gameObject = o });
				return;
			case "show":
				Show ();
				return;
			}
		} catch (Exception) {
		}
		Console.WriteLine ("can't read: " + line);
	}

	static GameObject Find (string name)
	{
		GameObject found = GameObject.Find (name);
		if (found == null) throw new ArgumentException (name);
		return found;
	}

	static float Number (string word)
	{
		return float.Parse (word, CultureInfo.InvariantCulture);
	}

	static object Argument (string word)
	{
		return word == "true" || word == "false" ? bool.Parse (word) : Number (word);
	}

	// Each of the two objects gets the message with what stands for the other.
	static void Both (string[] words, string message, Func<GameObject, object> other)
	{
		GameObject a = Find (words [1]), b = Find (words [2]);
		a.SendMessage (message, other (b), SendMessageOptions.DontRequireReceiver);
		b.SendMessage (message, other (a), SendMessageOptions.DontRequireReceiver);
	}

	static void Show ()
	{
		GameManager manager = GameManager.Instance;
		// The implicit bool of Object makes a manager whose scene has been unloaded print "none".
		Console.WriteLine ("scene " + Application.loadedLevel + ", state " + (manager ? manager.mainstate.ToString () : "none")
			+ ", timeScale " + Time.timeScale + ", currLevel " + StaticVariables.currLevel);
		// Text lines print for inactive objects too, since they sit outside the activeInHierarchy
		// check.
		foreach (GameObject o in Engine.objects) {
			if (o.activeInHierarchy) {
				Rigidbody body = o.GetComponent<Rigidbody> ();
				MeshRenderer mesh = o.GetComponent<MeshRenderer> ();
				Console.WriteLine ("  " + o.name + " " + o.transform.position + " " + o.transform.rotation
					+ (body != null ? " " + body.constraints : "") + (mesh != null && !mesh.enabled ? " hidden" : ""));
			}
			Text text = o.GetComponent<Text> ();
			if (text != null) Console.WriteLine ("  text " + o.name + ": " + text.text);
		}
	}
}
