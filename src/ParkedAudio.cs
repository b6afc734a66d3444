/*
 * Disables this object's AudioSource when the saved level number is 1, 2, 9 or 10, and leaves it
 * as set in the scene for every other level.
 */
using UnityEngine;

public class ParkedAudio : MonoBehaviour {

	void Start () {

	
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			gameObject.GetComponent<AudioSource> ().enabled = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			gameObject.GetComponent<AudioSource> ().enabled = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			gameObject.GetComponent<AudioSource> ().enabled = false;
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			gameObject.GetComponent<AudioSource> ().enabled = false;
		}
	}
	void Update () {
	
	}
}
