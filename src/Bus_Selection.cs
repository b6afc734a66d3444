/*
 * Drives a three-vehicle picker: left() steps the active entry of bus forward from index 0 to 1 to
 * 2, Right() steps it back, and BusSelect() saves the shown index as CurrentMotor. Each step also
 * sets which arrow is interactable. For indices 1 and 2 it reads the Choper or VMotor flag from
 * PlayerPrefs to show either the UnityBtn and FaceBtn pair or SlectBtn. Start must run first so
 * that index 0 is the active entry the step methods look for.
 */
using UnityEngine;
using UnityEngine.UI;

public class Bus_Selection : MonoBehaviour {
    //bus
    public GameObject[] bus;
    //SoundObject
    public AudioSource button;

    public Button leftbtn;
    public Button rightbtn;
    //ads
    public GameObject RewarededImage;
    //UnitySlectionBtn
    public GameObject UnityBtn;
    public GameObject FaceBtn;
    public GameObject SlectBtn;
    //bike 
    public GameObject BikeChoper;
    public GameObject BikeVMotor; 
    //Bikes btns
    public GameObject[] btn;  

	// Use this for initialization
	void Start () {
        // Starts at index 0, the low end, so only leftbtn, which advances, is interactable.
        bus[0].SetActive(true);
        bus[1].SetActive(false);
        bus[2].SetActive(false);
        rightbtn.interactable=false;
        leftbtn.interactable=true;  
        RewarededImage.SetActive(false);
        UnityBtn.SetActive(false);
        FaceBtn.SetActive(false);
        SlectBtn.SetActive(true);
	}
    public void left()
    { 
        // SoundOnOff 0 means sound on; GetInt returns 0 for an unset key, so clicks play by
        // default.
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        // Only the index 0 and index 1 cases move. When index 2 is shown, leftbtn is already
        // disabled, and a call then only plays the click.
        if (bus[0].activeInHierarchy == true)
        {
            leftbtn.interactable=true;            
            rightbtn.interactable=true;
            bus[0].SetActive(false);
            bus[1].SetActive(true);
            bus[2].SetActive(false);  
            
                // Choper 0, which is also the unset default, shows UnityBtn and FaceBtn in place
                // of SlectBtn; 1 shows SlectBtn; any other value leaves the buttons as they were.
                if (PlayerPrefs.GetInt("Choper") == 0)
                {
                    UnityBtn.SetActive(true);
                    FaceBtn.SetActive(true);
                    SlectBtn.SetActive(false);
                    RewarededImage.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Choper") == 1)
                    {
                        UnityBtn.SetActive(false);
                        FaceBtn.SetActive(false);
                        RewarededImage.SetActive(false);
                        SlectBtn.SetActive(true);
                    }
        }
        else if (bus[1].activeInHierarchy == true)
        { 
            // Index 2 is the far end, so leftbtn is disabled here and enabled again by Right().
            leftbtn.interactable=false;            
            rightbtn.interactable=true;
            bus[0].SetActive(false);
            bus[1].SetActive(false);
            bus[2].SetActive(true); 
                if (PlayerPrefs.GetInt("VMotor") == 0)
                {
                    UnityBtn.SetActive(true);
                    FaceBtn.SetActive(true);
                    SlectBtn.SetActive(false);
                    RewarededImage.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("VMotor") == 1)
                { 
                    UnityBtn.SetActive(false);
                    FaceBtn.SetActive(false);
                    RewarededImage.SetActive(false);
                    SlectBtn.SetActive(true);
                }
        }

    }

    public void Right()
    {
        if (PlayerPrefs.GetInt("SoundOnOff") == 0)
        {
            button.Play();
        }
        // Returning to index 0 needs no flag check, because that entry always shows SlectBtn.
        if (bus[1].activeInHierarchy == true)
        {
            rightbtn.interactable=false;            
            leftbtn.interactable=true;
            bus[0].SetActive(true);
            bus[1].SetActive(false);
            bus[2].SetActive(false);   
                UnityBtn.SetActive(false);
                FaceBtn.SetActive(false);
                RewarededImage.SetActive(false);
                SlectBtn.SetActive(true);
        }
        else if (bus[2].activeInHierarchy == true)
        {
            rightbtn.interactable=true;            
            leftbtn.interactable=true;
            bus[0].SetActive(false);
            bus[1].SetActive(true);
            bus[2].SetActive(false);

                if (PlayerPrefs.GetInt("Choper") == 0)
                {
                    UnityBtn.SetActive(true);
                    FaceBtn.SetActive(true);
                    SlectBtn.SetActive(false);
                    RewarededImage.SetActive(false);
                }
                else if (PlayerPrefs.GetInt("Choper") == 1)
                {
                    UnityBtn.SetActive(false);
                    FaceBtn.SetActive(false);
                    RewarededImage.SetActive(false);
                    SlectBtn.SetActive(true);
                }
        }

    }
 
    public void BusSelect()
    {
        // These are separate ifs, but with one active entry only one matches: index 0 stores 1,
        // index 1 stores 2 and index 2 stores 3. If no entry is active, the key is left unchanged.
        if (bus[0].activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("CurrentMotor", 1);
        }
        if (bus[1].activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("CurrentMotor", 2);
        }
        if (bus[2].activeInHierarchy == true)
        {
            PlayerPrefs.SetInt("CurrentMotor", 3);
        }

    }
}
