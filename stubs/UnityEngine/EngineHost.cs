// Stand-in for the part of the Unity player that loads scenes and runs frames, which example/
// drives: scenes come from builders example/ registers, in build order. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		public static readonly List<GameObject> objects = new List<GameObject> ();
		public static readonly HashSet<string> keys = new HashSet<string> ();
		public static int loadedLevel;
		public static bool quit;
		internal static string pending;

		static readonly List<(MonoBehaviour target, string method, double due, float repeat)> invokes =
			new List<(MonoBehaviour, string, double, float)> ();
		static double clock;
		static bool building;

		// The old scene's objects and pending Invokes go; PlayerPrefs, statics and timeScale stay.
		public static void Load (string name)
		{
			pending = null;
			objects.Clear ();
			invokes.Clear ();
			loadedLevel = scenes.FindIndex (s => s.Key == name);
			Console.WriteLine ("scene: " + name);
			building = true;
			scenes [loadedLevel].Value ();
			building = false;
			Awaken (null);
		}

		// Awake, in the order components were added, for what is now active under root (all if null).
		internal static void Awaken (GameObject root)
		{
			if (building)
				return;
			foreach (var o in objects.ToList ())
				if (o.activeInHierarchy && Under (o.transform, root))
					foreach (var b in o.components.OfType<MonoBehaviour> ().Where (b => !b.awoken).ToList ()) {
						b.awoken = true;
						Call (b, "Awake");
					}
		}

		static bool Under (Transform t, GameObject root) =>
			root == null || t.gameObject == root || (t.parent != null && Under (t.parent, root));

		public static void Frame (float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			clock += Time.deltaTime;
			var live = objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var b in live.Where (b => b.enabled && !b.started).ToList ()) {
				b.started = true;
				Call (b, "Start");
			}
			foreach (var b in live.Where (b => b.enabled && b.started && b.gameObject.activeInHierarchy))
				Call (b, "Update");
			// A millisecond's grace keeps float rounding from holding a call past the wait it falls in.
			while (pending == null && invokes.Count > 0 && invokes.Min (i => i.due) <= clock + 1e-3) {
				var next = invokes.OrderBy (i => i.due).First ();
				invokes.Remove (next);
				if (next.repeat > 0)
					invokes.Add ((next.target, next.method, next.due + next.repeat, next.repeat));
				Call (next.target, next.method);
			}
			if (pending != null)
				Load (pending);
		}

		internal static void Schedule (MonoBehaviour target, string method, float time, float repeat) =>
			invokes.Add ((target, method, clock + time, repeat));

		internal static void Cancel (MonoBehaviour target, string method) =>
			invokes.RemoveAll (i => i.target == target && i.method == method);

		internal static void Call (MonoBehaviour b, string method, params object[] args)
		{
			var m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			m?.Invoke (b, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : args, null);
		}
	}
}
