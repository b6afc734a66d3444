// Stand-in for the rest of the Unity engine that src/ calls: math, PlayerPrefs, time, input,
// application, physics on a flat ground, audio, canvas, rendering and animation components.
// Only the members that src/ and example/ call. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () => FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	// Holds the Euler angles it was made from, which is all src/ and forward need.
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z) => new Quaternion { eulerAngles = new Vector3 (x, y, z) };
	}

	public struct Color
	{
		public float r, g, b;
		public static Color cyan => new Color { g = 1, b = 1 };
	}

	public static class Mathf
	{
		public const float Infinity = float.PositiveInfinity;
	}

	public static class Debug
	{
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) { }
	}

	// Saved ints by key, in memory for the life of the process; a missing key reads 0.
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, int> saved = new SortedDictionary<string, int> ();

		public static int GetInt (string key) => saved.TryGetValue (key, out var v) ? v : 0;
		public static void SetInt (string key, int value) => saved [key] = value;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Input
	{
		public static bool GetKey (string name) => EngineHost.keys.Contains (name);
	}

	public static class Application
	{
		public static int loadedLevel => EngineHost.loadedLevel;

		// Both load at the end of the current frame.
		public static void LoadLevel (string name) => EngineHost.pending = name;
		public static void LoadLevel (int index) => EngineHost.pending = EngineHost.scenes [index].Key;

		public static void OpenURL (string url) => Console.WriteLine ("open url: " + url);

		public static void Quit ()
		{
			Console.WriteLine ("quit");
			EngineHost.quit = true;
		}
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	// The world is the flat ground y = 0: a ray hits it only where it points down and crosses it.
	public static class Physics
	{
		public static bool Raycast (Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default;
			Vector3 o = ray.origin, d = ray.direction;
			float t = d.y < 0 ? -o.y / d.y : -1;
			if (t < 0 || t * Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z) > maxDistance)
				return false;
			hitInfo.point = new Vector3 (o.x + d.x * t, 0, o.z + d.z * t);
			return true;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public void Play ()
		{
			if (enabled && gameObject.activeInHierarchy)
				Console.WriteLine ("sound: " + gameObject.name + (clip ? " plays " + clip.name : ""));
		}

		public override string ToString () => enabled ? "" : "audio off";
	}

	public class Canvas : Behaviour
	{
		public override string ToString () => enabled ? "canvas on" : "canvas off";
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Behaviour
	{
		public override string ToString () => enabled ? "" : "renderer off";
	}

	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;

		public override string ToString () => "constraints " + constraints;
	}

	public class Animator : Behaviour
	{
		readonly SortedDictionary<string, bool> bools = new SortedDictionary<string, bool> ();

		public void SetBool (string name, bool value) => bools [name] = value;

		public override string ToString () => string.Join (" ", bools.Select (b => b.Key + "=" + b.Value));
	}
}

namespace UnityEngine.SceneManagement { }

namespace UnityEngine.SocialPlatforms { }
