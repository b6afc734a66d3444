/*
 * Enables the vehicle chosen in the menu and lets the player switch vehicles or steering modes
 * during play. Awake turns on the Players entry whose index matches the stored "player" value.
 * Change moves to the next entry, reloads the current scene and stores the new index. SterAccbtn
 * changes steering settings on the object tagged "Player", looking first for an RCCCarControllerV2
 * and then for an RTCTankController.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class VechicleSetting : MonoBehaviour {

	public GameObject[] Players;
	/// <summary>
	/// A stored value outside 0 to 3 enables nothing; entries that aren't chosen keep whatever
	/// active state the scene gives them.
	/// </summary>
	void Awake () {
		if (PlayerPrefs.GetInt ("player") == 0) {
			Players [0].SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("player") == 1) {
			Players [1].SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("player") == 2) {
			Players [2].SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("player") == 3) {
			Players [3].SetActive (true);
		} 
		print ("player j     "+PlayerPrefs.GetInt ("player"));

	}
	void Update () {

	}

	/// <summary>
	/// Cycles from the first active entry, so entry 2 active stores 3 and entry 3 stores 0. After
	/// the reload, Awake enables the entry named by the stored index.
	/// </summary>
	public void Change(){
		if (Players [0].activeInHierarchy) {
			Players [0].SetActive (false);
			Players [1].SetActive (true);
			Application.LoadLevel (Application.loadedLevel);
			PlayerPrefs.SetInt ("player", 1);
		} 
		else if (Players [1].activeInHierarchy) {
			Players [1].SetActive (false);
			Players [2].SetActive (true);
			Application.LoadLevel (Application.loadedLevel);
			PlayerPrefs.SetInt ("player", 2);
		} 
		else if (Players [2].activeInHierarchy) {
			Players [2].SetActive (false);
			Players [3].SetActive (true);
			Application.LoadLevel (Application.loadedLevel);
			PlayerPrefs.SetInt ("player", 3);
		} 
		else if (Players [3].activeInHierarchy) {
			Players [3].SetActive (false);
			Players [0].SetActive (true);
			Application.LoadLevel (Application.loadedLevel);
			PlayerPrefs.SetInt ("player", 0);
		}

	}
	/// <summary>
	/// For the car, each press moves from neither mode to steering wheel, then to accelerometer,
	/// then back to neither. The first check tests both flags, so the three checks must stay in
	/// this order.
	/// </summary>
	public void SterAccbtn(){
		if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ()) {
			if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer == false && GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().steeringWheelControl == false) {
				print("1");
				GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2>().steeringWheelControl=true;
			}
			else if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().steeringWheelControl == true) {
				print("2");
				GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2>().steeringWheelControl=false;
				GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=true;
			}
			else if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2> ().useAccelerometerForSteer == true) {
				print("3");
				GameObject.FindGameObjectWithTag ("Player").GetComponent<RCCCarControllerV2>().useAccelerometerForSteer=false;
			}
		
      } else if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RTCTankController> ()) {
			if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RTCTankController> ().useAccelerometerForSteer == false && GameObject.FindGameObjectWithTag ("Player").GetComponent<RTCTankController> ().steeringWheelControl == false) {
				PlayerPrefs.SetInt("ControllerType",1);
			}
			else if (GameObject.FindGameObjectWithTag ("Player").GetComponent<RTCTankController> ().useAccelerometerForSteer == true) {
				PlayerPrefs.SetInt("ControllerType",0);}
		
		}
	}
}
