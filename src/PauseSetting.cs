/*
 * Handles the in-level pause, quit prompt and end-of-level buttons by freezing Time.timeScale at 0
 * while a menu canvas is up and setting it back to 1 before leaving or closing it. Opening a menu
 * hides the RccCanvas object and shows nativeAds; Resume and NoBtn reverse both. Button clicks
 * play only when the saved SoundOnOff value is 0.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

using GoogleMobileAds.Api;

public class PauseSetting : MonoBehaviour
{

	public Canvas pauseCanvas;
	public Canvas QuitCanvas;
	public Canvas RccCanvas;
	public GameObject nativeAds;
	public AudioSource button;

	/// <summary>
	/// Static so it survives the scene load in NextLevel; PlayScreen.Start reads it to open the
	/// level list directly and then clears it.
	/// </summary>
	public static bool levelbool = false;

	void Update ()
	{

		// GetKey is true on every frame the key is held, so these assignments repeat each frame
		// until the key is released.
		if (Input.GetKey ("escape")) {
			QuitCanvas.enabled = true;
			Time.timeScale = 0;
			RccCanvas.gameObject.SetActive (false);
			nativeAds.SetActive (true);
		}
			
	}

	void Start ()
	{

		RccCanvas.gameObject.SetActive (true);
		nativeAds.SetActive (false);

	}

	public void pause ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 0;
		pauseCanvas.enabled = true;
		RccCanvas.gameObject.SetActive (false);
		nativeAds.SetActive (true);
		GoogleMobileAdsDemoScript.instance.Winner();

	}

	public void Restart ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// Time.timeScale is not reset by a scene load, so it is set back to 1 first; otherwise the
		// reloaded level would start frozen.
		Time.timeScale = 1;
		Application.LoadLevel (Application.loadedLevel);
		GoogleMobileAdsDemoScript.instance.RequestSmallBanner();

	}

	public void Resume ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1;
		pauseCanvas.enabled = false;
		RccCanvas.gameObject.SetActive (true);
		nativeAds.SetActive (false);
		GoogleMobileAdsDemoScript.instance.RequestSmallBanner();

	}

	public void MainMenu ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");
		GoogleMobileAdsDemoScript.instance.RequestSmallBanner();
	}

	public void YesBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1;
		Application.LoadLevel ("Loading");

	}

	public void NoBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Time.timeScale = 1;
		pauseCanvas.enabled = false;
		QuitCanvas.enabled = false;
		RccCanvas.gameObject.SetActive (true);
		nativeAds.SetActive (false);

	}

	public void NextLevel ()
	{

		Application.LoadLevel ("PlayScreen");
		levelbool = true;
		GoogleMobileAdsDemoScript.instance.RequestSmallBanner();
	}

	// More Apps

	public void Moto ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.one");
	}

	// More Apps
	public void parking ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.two");
	}

	// More Apps
	public void Prado ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.three");
	}

	// More Apps
	public void RangeRover ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.four");
	}
}
