// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform): only the members that src/ and example/ call. Not Unity itself.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a null reference reads false here; Unity also treats a destroyed object as false
		/// and equal to null.
		/// </summary>
		public static implicit operator bool (Object o) => !ReferenceEquals (o, null);
		public static bool operator == (Object a, Object b) => ReferenceEquals (a, b);
		public static bool operator != (Object a, Object b) => !ReferenceEquals (a, b);
		public override bool Equals (object o) => ReferenceEquals (this, o);
		public override int GetHashCode () => base.GetHashCode ();
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		public readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			EngineHost.objects.Add (this);
		}

		public GameObject gameObject => this;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive (bool value)
		{
			active = value;
			if (value)
				EngineHost.Awaken (this);
		}

		public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

		public T AddComponent<T> () where T : Component, new ()
		{
			// No Awake runs on adding here, unlike Unity, which wakes a component added to an
			// active object at once.
			var c = new T { gameObject = this };
			components.Add (c);
			return c;
		}

		public void SendMessage (string methodName, object value)
		{
			foreach (var b in components.OfType<MonoBehaviour> ().ToList ())
				EngineHost.Call (b, methodName, value);
		}

		/// <summary>
		/// A tag that no active object carries gives null here; Unity throws for a tag that is not
		/// defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag (string tag) =>
			EngineHost.objects.FirstOrDefault (o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () => gameObject.GetComponent<T> ();
		// example/'s `show` prints what a component returns here; blank means nothing to show.
		public override string ToString () => "";
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke (string methodName, float time) => EngineHost.Schedule (this, methodName, time, -1);

		public void InvokeRepeating (string methodName, float time, float repeatRate) =>
			EngineHost.Schedule (this, methodName, time, repeatRate);

		public void CancelInvoke (string methodName) => EngineHost.Cancel (this, methodName);

		public static void print (object message) => Console.WriteLine (message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;

		// Unity's axes: yaw turns (0, 0, 1) toward +x, pitch turns it down; roll leaves it.
		public Vector3 forward {
			get {
				double x = rotation.eulerAngles.x * Math.PI / 180, y = rotation.eulerAngles.y * Math.PI / 180;
				return new Vector3 ((float)(Math.Cos (x) * Math.Sin (y)), (float)-Math.Sin (x), (float)(Math.Cos (x) * Math.Cos (y)));
			}
		}

		public override string ToString () => position.Equals (default (Vector3)) && rotation.eulerAngles.Equals (default (Vector3))
			? "" : "at " + position + " turned " + rotation.eulerAngles;
	}
}
