/*
 * Steps a menu preview through four vehicle models: left() moves forward through Travis, Rebel,
 * Sahin and Bull, Right() moves back, and each branch hides the other three models. Per-model
 * PlayerPrefs flags decide whether the ad panel or the select button is shown for the newly shown
 * model. BusSelect stores the shown model's index under "player", which VechicleSetting.Awake
 * reads to enable the matching vehicle.
 */
using UnityEngine;
using UnityEngine.UI;

public class TruckSelection : MonoBehaviour {

	public GameObject Travis, Rebel, Sahin, Bull;
	public AudioSource button;
	public Button leftbtn;
	public Button rightbtn;
	public GameObject AdPan;
	public GameObject SelectBtn;
	/// <summary>
	/// Starts on Travis with the select button showing; the other models keep whatever active state
	/// the scene gives them.
	/// </summary>
	void Start () {
		Travis.SetActive (true);
		AdPan.SetActive (false);
		SelectBtn.SetActive (true);
	
	}
	

	void Update () {
	
	}
	/// <summary>
	/// Checks the models in order and stores the first active one's index, 0 to 3, under "player";
	/// if none is active, the stored value is left unchanged.
	/// </summary>
	public void BusSelect(){
		if (Travis.activeInHierarchy) {
			PlayerPrefs.SetInt ("player", 0);
		} else if (Rebel.activeInHierarchy) {
			PlayerPrefs.SetInt ("player", 1);
		} 
		else if (Sahin.activeInHierarchy) {
			PlayerPrefs.SetInt ("player", 2);
		} 
		else if (Bull.activeInHierarchy) {
			PlayerPrefs.SetInt ("player", 3);
		} 

	}
	public void left()
	{ 
		// The click sound plays only while "SoundOnOff" is 0.
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (Travis.activeInHierarchy) {
						leftbtn.interactable = true;
			rightbtn.interactable = true;
						// A flag of 0 shows the ad panel instead of the select button, 1 shows the
						// select button, and any other value leaves both as they were.
						if (PlayerPrefs.GetInt ("Rebel") == 0) {
								AdPan.SetActive (true);
								SelectBtn.SetActive (false);
						} else if (PlayerPrefs.GetInt ("Rebel") == 1) {
								AdPan.SetActive (false);
								SelectBtn.SetActive (true);
						}
						Travis.SetActive (false);
						Rebel.SetActive (true);
						Sahin.SetActive (false);
						Bull.SetActive (false);
				} else if (Rebel.activeInHierarchy) {
						leftbtn.interactable = true;
			rightbtn.interactable = true;
						if (PlayerPrefs.GetInt ("Sahin") == 0) {
								AdPan.SetActive (true);
								SelectBtn.SetActive (false);
						} else if (PlayerPrefs.GetInt ("Sahin") == 1) {
								AdPan.SetActive (false);
								SelectBtn.SetActive (true);
						}
						Travis.SetActive (false);
						Rebel.SetActive (false);
						Sahin.SetActive (true);
						Bull.SetActive (false);
				} else if (Sahin.activeInHierarchy) {
						// Bull is the last model, so the left button is disabled here; calling
						// left() while Bull is shown matches no branch and changes nothing.
						leftbtn.interactable = false;
						rightbtn.interactable = true;
			if (PlayerPrefs.GetInt ("Bull") == 0) {
								AdPan.SetActive (true);
								SelectBtn.SetActive (false);
						} else if (PlayerPrefs.GetInt ("Bull") == 1) {
								AdPan.SetActive (false);
								SelectBtn.SetActive (true);
						}
						Travis.SetActive (false);
						Rebel.SetActive (false);
						Sahin.SetActive (false);
						Bull.SetActive (true);
				}
		
		}
	/// <summary>
	/// Mirrors left(): Bull goes to Sahin, Sahin to Rebel and Rebel to Travis; with Travis shown,
	/// no branch matches.
	/// </summary>
	public void Right()
	{
		if (PlayerPrefs.GetInt ("SoundOnOff") == 0) {
			button.Play ();
		}
		if (Rebel.activeInHierarchy) 
		{
			// Travis is the first model, so the right button is disabled; Travis has no unlock
			// flag, so its select button always shows.
			rightbtn.interactable = false;
			leftbtn.interactable = true;
			AdPan.SetActive(false);
			SelectBtn.SetActive(true);
			Travis.SetActive (true);
			Rebel.SetActive (false);
			Sahin.SetActive (false);
			Bull.SetActive (false);
		} else 
		if (Sahin.activeInHierarchy) {
						rightbtn.interactable = true;
						leftbtn.interactable = true;
						if (PlayerPrefs.GetInt ("Rebel") == 0) {
								AdPan.SetActive (true);
								SelectBtn.SetActive (false);
						} else if (PlayerPrefs.GetInt ("Rebel") == 1) {
								AdPan.SetActive (false);
								SelectBtn.SetActive (true);
						}
						Travis.SetActive (false);
						Rebel.SetActive (true);
						Sahin.SetActive (false);
						Bull.SetActive (false);
				} else if (Bull.activeInHierarchy) {
						rightbtn.interactable = true;
						leftbtn.interactable = true;
						if (PlayerPrefs.GetInt ("Sahin") == 0) {
								AdPan.SetActive (true);
								SelectBtn.SetActive (false);
						} else if (PlayerPrefs.GetInt ("Sahin") == 1) {
								AdPan.SetActive (false);
								SelectBtn.SetActive (true);
						}
						Travis.SetActive (false);
						Rebel.SetActive (false);
						Sahin.SetActive (true);
						Bull.SetActive (false);
				}
		}
	}
