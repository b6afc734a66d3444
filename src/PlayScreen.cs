/*
 * Drives the main menu by enabling one canvas at a time: a first-run text canvas, the start
 * canvas, the truck selection and the level list, plus a quit prompt opened with Escape. Which
 * canvas opens first depends on the PlayerPrefs key "txt" and on PauseSetting.levelbool. The
 * SoundOnOff key, 0 for on and 1 for off, is shared with PauseSetting and gates every button
 * sound.
 */
using UnityEngine;
using UnityEngine.UI;


public class PlayScreen : MonoBehaviour
{

	public Canvas StartCanvas;
	public Canvas TruckCanvas;
	public Canvas LevelCanvas;
	public Canvas QuitCanvas;
	public Canvas LoadingCanvas;
	public Canvas textCanvas;

	public AudioSource button;

	public GameObject soundon;
	public GameObject soundoff;

	static int SoundOnOff;

	/// <summary>
	/// Invoked five seconds after the first-run text appears, swapping it for the start canvas.
	/// </summary>
	void Func() {
		textCanvas.enabled = false;
		StartCanvas.enabled = true;

	}

	void Start ()
	{

		// On the first run "txt" reads 0, so the text is shown once and the key is set to 1. Later
		// runs go to the level list when a level has just ended through NextLevel, and to the
		// start canvas otherwise.
		if (PlayerPrefs.GetInt ("txt") == 0) {

			textCanvas.enabled = true;
			Invoke ("Func", 5);
			PlayerPrefs.SetInt ("txt", 1);
		} else if (PauseSetting.levelbool == true) {
			LevelCanvas.enabled = true;
			PauseSetting.levelbool = false;
		} else {
			StartCanvas.enabled = true;
		}

		SoundOnOff = 0;
		// Writing back the value just read stores 0 when the key was never saved, so sound starts
		// out on.
		PlayerPrefs.SetInt ("SoundOnOff", PlayerPrefs.GetInt ("SoundOnOff"));
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {	
			soundon.SetActive (true);
			soundoff.SetActive (false);
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
		}


	}

	void Update ()
	{

		if (Input.GetKey ("escape")) {
			LoadingCanvas.enabled = false;
			StartCanvas.enabled = false;
			LevelCanvas.enabled = false;
			TruckCanvas.enabled = false;
			TruckCanvas.gameObject.SetActive (false);
			QuitCanvas.enabled = true;
		}
	}

	public void YesBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.Quit ();

		
	}

	public void NoBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		LoadingCanvas.enabled = false;
		StartCanvas.enabled = true;
		LevelCanvas.enabled = false;
		TruckCanvas.enabled = false;
		TruckCanvas.gameObject.SetActive (false);
		QuitCanvas.enabled = false;



		
	}

	public void play ()
	{

		
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		StartCanvas.enabled = false;
		TruckCanvas.enabled = true;
		TruckCanvas.gameObject.SetActive (true);
		
		
	}

	public void Rate ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.main");
	}

	public void More ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		Application.OpenURL ("https://play.google.com/store/search?q=examplestudio");
	}


	/// <summary>
	/// Toggles SoundOnOff between 0 and 1 and swaps the two icons; the click plays only when
	/// switching back on. Any other stored value leaves everything unchanged.
	/// </summary>
	public void soud ()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			soundon.SetActive (false);
			soundoff.SetActive (true);
			PlayerPrefs.SetInt ("SoundOnOff", 1);
		} else if (PlayerPrefs.GetInt ("SoundOnOff") == 1) {
			
			button.Play ();
			soundon.SetActive (true);
			soundoff.SetActive (false);
			PlayerPrefs.SetInt ("SoundOnOff", 0);
		
		}

	}

	public void TruckbackBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		StartCanvas.enabled = true;
		TruckCanvas.enabled = false;
		TruckCanvas.gameObject.SetActive (false);


	}

	public void LevelbackBtn ()
	{
		
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		TruckCanvas.enabled = true;
		LevelCanvas.enabled = false;
		TruckCanvas.gameObject.SetActive (true);


	}

	public void LevelBtn ()
	{

		
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// The canvas switch happens 0.1 s after the click sound starts; levelBtn2 makes the same
		// change as LevelPanel without playing a sound.
		Invoke ("levelBtn2", 0.1f);

	}

	public void levelBtn2 ()
	{

		TruckCanvas.enabled = false;
		LevelCanvas.enabled = true;
		TruckCanvas.gameObject.SetActive (false);
	}

	public void LevelPanel ()
	{

	
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		TruckCanvas.enabled = false;
		LevelCanvas.enabled = true;
		TruckCanvas.gameObject.SetActive (false);
	}

	public void GameBtn ()
	{

		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		// The canvas changes and the ShowInterstitial call below still run after the load call
		// returns.
		Application.LoadLevel ("demo_scene_1 (SimpliCity Pack)");
		LevelCanvas.enabled = false;
		LoadingCanvas.enabled = true;
		GoogleMobileAdsDemoScript.instance.ShowInterstitial();

	}
}
