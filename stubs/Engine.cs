// Stand-in for the Unity engine's own part, not Unity API: the scenes by build index, the frame
// loop that calls the scripts, the deferred scene load, key presses and a reset to a fresh install.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine {
		public static Dictionary<int, Action> scenes = new Dictionary<int, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static int scene = -1;
		public static bool quit;
		internal static int? pendingScene;
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode> (), keysNext = new HashSet<KeyCode> ();
		internal static List<Delayed> invokes = new List<Delayed> (), routines = new List<Delayed> ();

		internal class Delayed {
			public MonoBehaviour script;
			public string method;
			public IEnumerator routine;
			public float at;
		}

		// The current scene's objects go; the scene with that build index is built and its active
		// scripts woken.
		public static void Load (int index)
		{
			Unload ();
			scene = index;
			scenes [index] ();
			Wake ();
		}

		// The key is down during the next frame only.
		public static void Press (KeyCode key)
		{
			keysNext.Add (key);
		}

		// Awake, Start before a script's first Update, Update, due Invokes and coroutines, then a
		// pending scene load.
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			keysDown = keysNext;
			keysNext = new HashSet<KeyCode> ();
			Wake ();
			foreach (MonoBehaviour script in Scripts ()) {
				if (!script.started && script.enabled && script.gameObject.activeInHierarchy) {
					script.started = true;
					Call (script, "Start");
				}
			}
			foreach (MonoBehaviour script in Scripts ()) {
				if (script.started && script.enabled && script.gameObject.activeInHierarchy) Call (script, "Update");
			}
			foreach (Delayed invoke in invokes.Where (d => d.at <= Time.time).ToList ()) {
				invokes.Remove (invoke);
				Call (invoke.script, invoke.method);
			}
			foreach (Delayed routine in routines.Where (d => d.at <= Time.time).ToList ()) {
				routines.Remove (routine);
				if (routine.script.gameObject.activeInHierarchy) Step (routine);
			}
			keysDown.Clear ();
			if (pendingScene != null) Load (pendingScene.Value);
		}

		// A fresh install: no scene, no saved prefs, time at zero.
		public static void Reset ()
		{
			Unload ();
			scene = -1;
			quit = false;
			keysNext.Clear ();
			PlayerPrefs.ints.Clear ();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
		}

		static void Unload ()
		{
			foreach (Object o in objects.SelectMany (o => o.components.Prepend<Object> (o))) o.destroyed = true;
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			pendingScene = null;
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static void Wake ()
		{
			foreach (MonoBehaviour script in Scripts ()) {
				if (!script.awoken && script.gameObject.activeInHierarchy) {
					script.awoken = true;
					Call (script, "Awake");
				}
			}
		}

		// Calls the method, public or not, that takes as many arguments; a returned IEnumerator runs
		// as a coroutine. An exception in a script is logged and the frame goes on.
		internal static bool Call (MonoBehaviour script, string method, params object[] args)
		{
			MethodInfo info = script.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault (m => m.Name == method && m.GetParameters ().Length == args.Length);
			if (info == null) return false;
			ParameterInfo[] parameters = info.GetParameters ();
			object[] values = args.Select ((a, i) => a is IConvertible ? Convert.ChangeType (a, parameters [i].ParameterType) : a).ToArray ();
			try {
				IEnumerator routine = info.Invoke (script, values) as IEnumerator;
				if (routine != null) script.StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
			return true;
		}

		internal static void Step (Delayed routine)
		{
			if (!routine.routine.MoveNext ()) return;
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.at = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add (routine);
		}
	}
}
