// Stand-in for the Unity engine's scripting API (UnityEngine), which can't be had here: only the
// members that src/ and the example host call, doing the plain work of each. Engine.cs runs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object {
		public string name;
		internal bool destroyed;

		// A destroyed object (one of a scene that was unloaded) counts as false, a live one as true.
		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform;
		bool active = true;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only the flag changes: unlike Unity, no OnEnable, OnDisable or Awake is called from
		/// here.
		/// </summary>
		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>
		/// Unity calls Awake at once when a script is added to an active object. Here Awake waits
		/// for Engine.Load or the next Engine.Frame.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Unity by default skips inactive objects here; this version searches the object and its
		/// children whether or not they are active.
		/// </summary>
		public T GetComponentInChildren<T> ()
		{
			T found = GetComponent<T> ();
			foreach (Transform child in transform.children) {
				if (found == null) found = child.gameObject.GetComponentInChildren<T> ();
			}
			return found;
		}

		// Calls the method, public or not, on every script of an active object; value, if given,
		// is its one argument.
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!activeInHierarchy) return;
			object[] args = value == null ? new object[0] : new[] { value };
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ()) {
				received |= Engine.Call (script, methodName, args);
			}
			if (!received && options == SendMessageOptions.RequireReceiver) Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> ()
		{
			return gameObject.GetComponentInChildren<T> ();
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (new Engine.Delayed { script = this, method = methodName, at = Time.time + time });
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (new Engine.Delayed { script = this, routine = routine });
		}
	}

	public class Transform : Component {
		/// <summary>
		/// This is a plain field: unlike in Unity, a child's position does not follow its parent's.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
		internal List<Transform> children = new List<Transform> ();

		public void SetParent (Transform newParent)
		{
			if (parent != null) parent.children.Remove (this);
			parent = newParent;
			if (parent != null) parent.children.Add (this);
		}

		// Turns the forward axis (+z) to face the point: yaw about y, then pitch about x.
		public void LookAt (Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			float yaw = (float)(Math.Atan2 (d.x, d.z) * 180 / Math.PI);
			float pitch = (float)(Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)) * 180 / Math.PI);
			rotation = Quaternion.Euler (pitch, yaw, 0);
		}
	}

	public enum RigidbodyConstraints { None, FreezePosition }

	public class Rigidbody : Component {
		public RigidbodyConstraints constraints;
	}

	public class Collider : Component {
	}

	public class Collision {
		public GameObject gameObject;
	}

	public class MeshRenderer : Component {
		public bool enabled = true;
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float f) { return new Vector3 (a.x * f, a.y * f, a.z * f); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			Vector3 d = b - a;
			return (float)Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			float distance = Distance (current, target);
			if (distance <= maxDistanceDelta || distance == 0) return target;
			return current + (target - current) * (maxDistanceDelta / distance);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp (t, 0f, 1f);
		}

		public override string ToString ()
		{
			return string.Format ("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	// Kept as Euler angles in degrees (pitch x, yaw y, roll z), each in 0..360.
	public struct Quaternion {
		Vector3 angles;

		public Vector3 eulerAngles { get { return angles; } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { angles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		static float Wrap (float angle)
		{
			angle %= 360;
			return (angle < 0 ? angle + 360 : angle) + 0f;
		}

		public override string ToString ()
		{
			return angles.ToString ();
		}
	}

	public static class Mathf {
		public static float SmoothStep (float from, float to, float t)
		{
			t = Math.Clamp (t, 0f, 1f);
			t = t * t * (3 - 2 * t);
			return from + (to - from) * t;
		}

		public static float PingPong (float t, float length)
		{
			float r = t % (2 * length);
			if (r < 0) r += 2 * length;
			return length - Math.Abs (r - length);
		}
	}

	// deltaTime and time are scaled by timeScale, so 0 stops movement, Invoke and WaitForSeconds.
	public static class Time {
		public static float deltaTime, time;
		public static float timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	// Kept in memory for the process, across scene loads; Engine.Reset clears it.
	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int value;
			return ints.TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		/// <summary>
		/// The stub only stores the value, whereas Unity applies it to the device.
		/// </summary>
		public static int sleepTimeout;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static bool GetKeyDown (KeyCode key)
		{
			return Engine.keysDown.Contains (key);
		}
	}

	public static class Application {
		public static int loadedLevel { get { return Engine.scene; } }

		public static void Quit ()
		{
			Engine.quit = true;
		}

		public static void LoadLevel (int index)
		{
			SceneManagement.SceneManager.LoadScene (index);
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}
}
