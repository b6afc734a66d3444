/*
 * Moves this object once, when the scene starts, to a fixed spot chosen by the LevelNumber value
 * in PlayerPrefs. Each level from 1 to 20 maps to a hard-coded ground-level position. Any other
 * value leaves the object where the scene placed it.
 */
using UnityEngine;

public class Cartoon : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Runs only from Start, so a LevelNumber change later in the scene does not move the
        // object.
        MoveToLevelSpot();
	}
	
	// Update is called once per frame
	void Update () {

	}

    void MoveToLevelSpot()
    {
        // Each branch reads PlayerPrefs again. GetInt returns 0 for an unset key, which matches no
        // branch and keeps the scene position.
        if (PlayerPrefs.GetInt("LevelNumber") == 1)
        {
            // Every target has y = 0, so the object ends at ground height whatever height it was
            // placed at.
            gameObject.transform.position = new Vector3(-10, 0, 113);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 2)
        {
            gameObject.transform.position = new Vector3(-18, 0, 112);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 3)
        {
            gameObject.transform.position = new Vector3 (-45, 0, 148);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 4)
        {
            gameObject.transform.position = new Vector3 (-12, 0, 47);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 5)
        {
            gameObject.transform.position = new Vector3 (18, 0, 108);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 6)
        {
            gameObject.transform.position = new Vector3 (-41, 0, 165);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 7)
        {
            gameObject.transform.position = new Vector3 (-8, 0,114);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 8)
        {
            gameObject.transform.position = new Vector3 (12, 0, 54);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 9)
        {
            gameObject.transform.position = new Vector3 (0, 0, 48);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 10)
        {
            gameObject.transform.position = new Vector3 (50, 0, 48);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 11)
        {
            // Levels 11, 12 and 20 share the position (10, 0, -14).
            gameObject.transform.position = new Vector3 (10, 0, -14);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 12)
        {
            gameObject.transform.position = new Vector3 (10, 0, -14);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 13)
        {
            gameObject.transform.position = new Vector3 (-6, 0, -60);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 14)
        {
            gameObject.transform.position = new Vector3 (-45, 0, -100);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 15)
        {
            gameObject.transform.position = new Vector3 (21, 0, 107);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 16)
        {
            gameObject.transform.position = new Vector3 (-20, 0, 108);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 17)
        {
            gameObject.transform.position = new Vector3 (-42, 0, 83);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 18)
        {
            gameObject.transform.position = new Vector3 (-42, 0, 165);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 19)
        {
            gameObject.transform.position = new Vector3 (29, 0, 47);
        }
        else if (PlayerPrefs.GetInt("LevelNumber") == 20)
        {
            // GamePoint stops raising LevelNumber once it reaches 20, so after a win on level 20
            // the value stays on this branch.
            gameObject.transform.position = new Vector3 (10, 0, -14);
        }
    }
}
