/*
 * Sets up a parking level at scene start from the integer saved under the PlayerPrefs key
 * "LevelNumber". Awake matches that number from 1 to 20 and activates the matching root in Level,
 * at index number minus one. It then moves and turns the object tagged "Player" to a fixed start
 * pose, writes an instruction line into InstrTxt and places StableCharacter. Each branch then
 * schedules funchide to hide CarImage after 5 seconds, and levels 9, 10 and 13 also switch off
 * every object in their own extra array. Any other number, including the 0 that GetInt returns
 * when the key was never saved, leaves the scene untouched.
 */
using UnityEngine;
using UnityStandardAssets.Cameras;
using UnityEngine.UI;

public class LevelController : MonoBehaviour {

	/// <summary>
	/// Level roots indexed by level number minus one; Awake reads indexes 0 to 19, so level 20
	/// needs at least twenty entries, and this class only ever activates entries, never deactivates
	/// them.
	/// </summary>
	public GameObject[] Level;
	/// <summary>
	/// Objects switched off when level 9 is chosen, after Level[8] has been activated; an empty
	/// array makes the loop do nothing.
	/// </summary>
	public GameObject[] level9;
	/// <summary>
	/// Same role as level9, for level 10 and Level[9].
	/// </summary>
	public GameObject[] level10;
	/// <summary>
	/// Same role as level9, for level 13 and Level[12].
	/// </summary>
	public GameObject[] level13;
	/// <summary>
	/// Receives the instruction sentence for the chosen level; keeps its scene text when no branch
	/// matches.
	/// </summary>
	public Text InstrTxt;
	/// <summary>
	/// Hidden by funchide five seconds after a level has been set up.
	/// </summary>
	public GameObject CarImage;
	/// <summary>
	/// Moved to a per-level position at ground height (y = 0); its rotation is never changed here.
	/// </summary>
	public GameObject StableCharacter;

	void Start () {
	
	}
	void Update () {
	
	}

	/// <summary>
	/// Called by name through Invoke from every branch of Awake; Invoke counts scaled time, so
	/// while Time.timeScale is 0 the hide waits until time runs again.
	/// </summary>
	void funchide() {
		CarImage.SetActive (false);
	}

	/// <summary>
	/// Running in Awake puts the level content and player pose in place before any Start method in
	/// the scene runs. Each else-if reads PlayerPrefs again, and each branch looks up the Player
	/// tag twice, so a scene with no Player-tagged object throws here.
	/// </summary>
	void Awake () {

		// Example for level 1: Level[0] is shown, the player starts at (0, 1, 95) turned to yaw
		// 270 degrees about the y axis, and StableCharacter goes to (-19, 0, 91).
		if (PlayerPrefs.GetInt ("LevelNumber") == 1) {
			Level [0].SetActive (true);
			// The player is placed at y = 1 in every branch, one unit above StableCharacter's y =
			// 0.
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (0, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "THIS ONE IS EASY! DRIVE STRAIGHT TO THE PARKING SPOT.";
			StableCharacter.transform.position = new Vector3 (-19, 0, 91);
			// The same 5-second delay is used in every branch, so CarImage stays visible that long
			// whatever the level.
			Invoke ("funchide", 5);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 2) {
			Level [1].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (0, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "NICE! NOW LET'S SEE HOW YOU HANDLE THE STEER.";
	   		StableCharacter.transform.position = new Vector3 (-22,0,105);
			Invoke ("funchide", 5);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 3) {
			Level [2].SetActive (true);
			// Level 3 starts 30 units further along negative x than levels 1 and 2: (-30, 1, 95)
			// instead of (0, 1, 95).
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "NEAT STUFF! SHOW ME HOW YOU WILL MANEUVER IN THE TINY LANES.";
	   		StableCharacter.transform.position = new Vector3 (-62,0,125);
			Invoke ("funchide", 5);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 4) {
			Level [3].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "THIS IS A TRICKY ONE! YOU WILL HAVE TO LOOK FOR THE PARKING SPOT.";
			StableCharacter.transform.position = new Vector3 (-28, 0, 45);
			Invoke ("funchide", 5);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 5) {
			Level [4].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (0, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "GOOD GOING! LET'S TRY THE U-TURN." ;
			StableCharacter.transform.position = new Vector3 (3,0,105);
			Invoke ("funchide", 5);

		} 
		else if (PlayerPrefs.GetInt ("LevelNumber") == 6) {
			Level [5].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "AWESOME! DRIVE AROUND THE TWISTS AND TURNS AND GET TO THAT PARKING SPOT.";
		   	StableCharacter.transform.position = new Vector3 (-62,0,140);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 7) {
			Level [6].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "FIRST, MOVE STRAIGHT, TAKE LITTLE LEFT AND TURN RIGHT TO MAKE U-TURN";
		   	StableCharacter.transform.position = new Vector3 (-23,0,105);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 8) {
			Level [7].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "TIME TO PUT ALL THAT YOU'VE LEARNT INTO PRACTICE!";
		   	StableCharacter.transform.position = new Vector3 (13,0,30);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 9) {
			Level [8].SetActive (true);
			// This runs after Level[8] is activated, so these objects end up inactive even if
			// activating that root would otherwise show them.
			for (int i = 0; i < level9.Length; i++) {
				level9 [i].SetActive (false);
			}
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-30, 1, 35);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "FUEL IS GETTING LOW! IT'S TIME TO REFILL ";
		   	StableCharacter.transform.position = new Vector3 (-25,0,60);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 10) {
			Level [9].SetActive (true);
			for (int i = 0; i < level10.Length; i++) {
				level10 [i].SetActive (false);
			}
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-10, 1, 59);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "TERRIFIC! LET'S SEE HOW YOU DRIVE AROUND BENDS!";
		   	StableCharacter.transform.position = new Vector3 (25,0,30);
			Invoke ("funchide", 5);


		} else if (PlayerPrefs.GetInt ("LevelNumber") == 11) {
			Level [10].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (45, 1, 24);
			// Level 11 is the first branch to face yaw 180 instead of 270.
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 180, 0);
			InstrTxt.text = "HEY! WAIT FOR BARRIER TO OPEN.";
		   	StableCharacter.transform.position = new Vector3 (13,0,-26);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 12) {
			Level [11].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-29, 1, -12);
			// Levels 12 and 13 share the start pose (-29, 1, -12) at yaw 90; they differ only in
			// the level root, the level13 objects turned off, the text and StableCharacter's
			// place.
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 90, 0);
			InstrTxt.text = "HEY! NOW LET'S TRY PARALLEL PARKING.";
		   	StableCharacter.transform.position = new Vector3 (-13,0,-34);
			Invoke ("funchide", 5);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 13) {
			Level [12].SetActive (true);
			for (int i = 0; i < level13.Length; i++) {
				level13 [i].SetActive (false);
			}
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-29, 1, -12);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 90, 0);
			InstrTxt.text = "BE CAREFUL! FROM THE TRAFFIC POLICE.";
		   	StableCharacter.transform.position = new Vector3 (-8,0,-77);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 14) {
			Level [13].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-25, 1, -72);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "GO ON! YOU'RE PRETTY GOOD WITH THE TURNS NOW!";
		   	StableCharacter.transform.position = new Vector3 (-46,0,-124);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 15) {
			Level [14].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (0, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "PRECISION IS THE KEY. BE CAREFUL AT BRAKERS";
		   	StableCharacter.transform.position = new Vector3 (3,0,105);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 16) {
			Level [15].SetActive (true);
			// Level 16 starts facing yaw 90, the opposite heading to the usual 270.
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (7, 1, 100);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 90, 0);
			InstrTxt.text = "KEEP DRIVING TILL YOU FIND THE PARKING SPOT!";
		   	StableCharacter.transform.position = new Vector3 (-28,0,105);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 17) {
			Level [16].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (23, 1, 35);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "SIMPLE ONE! AVOID HITTING ANYWHERE!";
		   	StableCharacter.transform.position = new Vector3 (-62,0,63);
			Invoke ("funchide", 5);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 18) {
			Level [17].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-28, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "LET'S LEARN MULTIPLE PARKING POINTS DRIVE STRAIGHT AHEAD.";
		   	StableCharacter.transform.position = new Vector3 (-62,0,142);
			Invoke ("funchide", 5);

		} else if (PlayerPrefs.GetInt ("LevelNumber") == 19) {
			Level [18].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-28, 1, 95);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 270, 0);
			InstrTxt.text = "THIS ONE IS TOUGH PARK!KEEP COOL AND YOU WILL DO FINE.";
		   	StableCharacter.transform.position = new Vector3 (26,0,30);
			Invoke ("funchide", 5);
		} else if (PlayerPrefs.GetInt ("LevelNumber") == 20) {
			// Level 20 is the last handled number; 21 or higher falls through with nothing
			// activated.
			Level [19].SetActive (true);
			GameObject.FindGameObjectWithTag ("Player").transform.position = new Vector3 (-35, 1, 35);
			GameObject.FindGameObjectWithTag ("Player").transform.rotation = Quaternion.Euler (0, 90, 0);
			InstrTxt.text = "WE HAVE TO CLEAR ALL CHECKPOINTS. LETS BEGINS!";
		   	StableCharacter.transform.position = new Vector3 (14,0,-25);
			Invoke ("funchide", 5);
		}
	
	}
}
