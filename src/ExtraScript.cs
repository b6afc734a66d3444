using UnityEngine;
using UnityEngine.UI;

public class ExtraScript : MonoBehaviour {

	public Canvas Level;
	public Canvas Txt;

	public static int txt;

	// Use this for initialization
	void Start () {
		// Unset key reads 0: Txt shows for 5 s on first run only, then Level.
		if (PlayerPrefs.GetInt ("txt") == 0) {
			Txt.enabled = true;
			Level.enabled = false;
			Invoke ("Func", 5);
			PlayerPrefs.SetInt ("txt", 1);
		} else {
			Level.enabled = true;
		}
	}

	void Func ()
	{
		Txt.enabled = false;
		Level.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
