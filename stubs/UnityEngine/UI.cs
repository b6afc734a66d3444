// Stand-in for Unity's UI and event types that src/ and example/ use: Button, Text, Image,
// UnityEvent. Not Unity itself.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction ();

	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction> ();

		public void AddListener (UnityAction call) => calls.Add (call);

		public void Invoke ()
		{
			foreach (var call in calls)
				call ();
		}
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent ();

		public override string ToString () => interactable ? "" : "not interactable";
	}

	public class Text : Behaviour
	{
		public string text = "";

		public override string ToString () => "\"" + text + "\"";
	}

	public class Image : Behaviour
	{
		public float fillAmount = 1;

		public override string ToString () => "fill " + fillAmount.ToString ("0.##", System.Globalization.CultureInfo.InvariantCulture);
	}
}
