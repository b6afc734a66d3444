/*
 * Runs one parking round for the player's car. Update counts a 300-second timer down and fills a
 * hold slider; hits on Object or building tags cost lives; and staying in an EndBox trigger for 5
 * seconds wins. Win, loss by hits and timeout each show a comment and a sound, then Invoke a
 * method that opens the end canvas. roundOver stops a later timeout, timesUp stops a later win,
 * and adShown limits the ad to one per round. A win raises the LevelNumber that Cartoon reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePoint : MonoBehaviour {

    public Canvas EndCanvas;
    public Canvas RccCanvas;
    public GameObject nativeAds;
    int lives;
    public Text LiveText;
    Renderer rendering;
    public Text timing;
    private float timer;
    private int minutes;
    private int seconds;
    private bool blinkHidden;
    private bool holding;
    private float holdTime;
    public GameObject tryBtn;
    public GameObject nextBtn;
    public GameObject imageFailed;
    public GameObject imageComplete;
    public AudioSource damage;
    //Slider
    public Image ImageSld;
    public Text TextSld;
    //bad Move
    public GameObject badMoveTxt; 

    private bool timesUp;
    // Set when the round is won or lost to hits, so a later timeout leaves its end screen alone.
    private bool roundOver;
    public GameObject Cartoon;
    public Image comment;
    public Text Coment;
    public AudioClip ClipLoss;
    public AudioClip ClipWin;
    bool adShown = false;
    
    

	// Use this for initialization
	void Start () {
        // Loss is lives < 0, so two lives allow three hits: 2, 1, 0, then -1 fails.
        lives = 2;
        LiveText.text = lives.ToString();
        timer = 300;
        badMoveTxt.SetActive(false);
        ImageSld.gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

        timer -= Time.deltaTime;
        // Example: a timer of 125.7 gives minutes 2 and seconds 5, shown as 02:05. Once timesUp is
        // set, the text reads Times Up instead.
        minutes = (int)(timer / 60);
        seconds = (int)(timer % 60);
        if (timesUp == false) {
            timing.text = minutes.ToString("00") + ":" + seconds.ToString("00");
        } else {
            timing.text = "Times Up";
        }
        if (holding == true)
        {
            // holdTime grows only while holding is set. OnTriggerEnter sets it for an EndBox, and
            // OnTriggerExit or EndCanWin clears it.
            holdTime += Time.deltaTime;
            ImageSld.gameObject.SetActive(true);
        }
        // timesUp makes the timeout fire once; timer keeps falling but the screen shows Times Up.
        if (timer < 0 && timesUp == false && roundOver == false)
        {
            damage.clip = ClipLoss;
            damage.Play();
            holding = false;
            holdTime = 0;
            ImageSld.gameObject.SetActive(false);
            comment.gameObject.SetActive(true);
            Coment.text = "Hold Your Ears, Bend 10 Times";
            timesUp = true;
            Cartoon.gameObject.SetActive(true);
            Invoke("EndCan", 5f);
        }

        // The fill reaches 1 at 5 seconds, which matches the EndCanWin delay. The cast applies to
        // holdTime before the multiply, so the text moves in 20 percent steps: 2.5 s shows 40%.
        ImageSld.fillAmount = holdTime / 5f;
        TextSld.text = ((int)holdTime * 20).ToString() + "%";
	}

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "Object")
        {
            if (PlayerPrefs.GetInt("SoundOnOff") == 0)
            {
                damage.Play();
            }
            badMoveTxt.SetActive(true);
            badMoveTxt.GetComponent<Text>().text = "Bad Move";
            Invoke("badmov", 2f);

            // Makes the object that was blinking visible again before the newly hit object takes
            // over the blink.
            if (rendering != null)
            {
                rendering.enabled = true;
            }
            rendering = other.gameObject.GetComponent<Renderer>();
            // Cancelling first keeps a single blink loop. The loop restarts at once and toggles
            // every 1.15 s.
            CancelInvoke("showGogo");
            InvokeRepeating("showGogo", 0f, 1.15f);
            // Lives drop on every hit, even after the round has ended, and each drop below 0
            // schedules another EndCan.
            lives -= 1;
            LiveText.text = lives.ToString();
            if (lives < 0)
            {
                roundOver = true;
                damage.clip = ClipLoss;
                damage.Play();
                holding = false;
                holdTime = 0;
                ImageSld.gameObject.SetActive(false);
                comment.gameObject.SetActive(true);
                Coment.text = "Hold Your Ears, Bend 10 Times";
                Cartoon.gameObject.SetActive(true);
                Invoke("EndCan", 5f);
            }
        } else if (other.gameObject.tag == "building") {
            if (PlayerPrefs.GetInt("SoundOnOff") == 0)
            {
                damage.Play();
            }
            badMoveTxt.SetActive(true);
            badMoveTxt.GetComponent<Text>().text = "Bad Move";
            Invoke("badmov", 2f);
            lives -= 1;
            LiveText.text = lives.ToString();
            if (lives < 0)
            {
                roundOver = true;
                damage.clip = ClipLoss;
                damage.Play();
                holding = false;
                holdTime = 0;
                ImageSld.gameObject.SetActive(false);
                comment.gameObject.SetActive(true);
                Coment.text = "Hold Your Ears, Bend 10 Times";
                Cartoon.gameObject.SetActive(true);
                Invoke("EndCan", 5f);
            }
        }
    }

    void badmov() {        
        badMoveTxt.SetActive(false);
    }

    /// <summary>
    /// Shows the failure screen: the try button and failed image turn on and the next button turns
    /// off. The Cartoon shown during the 5 s delay is hidden here.
    /// </summary>
    void EndCan() {
        Cartoon.gameObject.SetActive(false);
        EndCanvas.enabled = true;
        RccCanvas.gameObject.SetActive(false);
        nativeAds.SetActive(true);
        tryBtn.SetActive(true);
        nextBtn.SetActive(false);
        imageFailed.SetActive(true);
        imageComplete.SetActive(false);
        // adShown is shared with WinCan, so only the first end screen in a round shows an ad, even
        // when several hits schedule EndCan.
        if (adShown == false) {
            GoogleMobileAdsDemoScript.instance.Losser();
            adShown = true;
        }
    }

    void WinCan() {
        EndCanvas.enabled = true;
        RccCanvas.gameObject.SetActive(false);
        nativeAds.SetActive(true);
        tryBtn.SetActive(false);
        nextBtn.SetActive(true);
        imageFailed.SetActive(false);
        imageComplete.SetActive(true);
        if (adShown == false)
        {
            GoogleMobileAdsDemoScript.instance.Winner();
            adShown = true;
        }
    }

    void EndCanWin() {
        // Runs 5 s after entering EndBox; holdTime above 0 means the car has not left a trigger
        // since, as OnTriggerExit clears it. After the countdown has run out, parking wins nothing.
        if (holdTime > 0 && timesUp == false) {
            if (lives >= 0) {                
                // LevelNumber is capped at 20. Below 20 it goes up by one, and at 20 it is written
                // back unchanged.
                if (PlayerPrefs.GetInt("LevelNumber") < 20)
                {
                    PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber") + 1);
                } 
                else if (PlayerPrefs.GetInt("LevelNumber") == 20)
                {
                    PlayerPrefs.SetInt("LevelNumber", PlayerPrefs.GetInt("LevelNumber"));
                }
                comment.gameObject.SetActive(true);
                Coment.text = "Congratulations! You Park the Car Safely";
                roundOver = true;
                damage.clip = ClipWin;
                damage.Play();
                // Freezing every axis stops the car, so it stays parked during the 2 s before
                // WinCan runs.
                gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                Invoke("WinCan", 2);
            }
            else if (lives < 0) {
                damage.clip = ClipLoss;
                damage.Play();
                holding = false;
                holdTime = 0;
            ImageSld.gameObject.SetActive(false);
            comment.gameObject.SetActive(true);
                Coment.text = "Hold Your Ears, Bend 10 Times";
                Cartoon.gameObject.SetActive(true);
                Invoke("EndCan", 5f);
            }
            // Stops holdTime from growing. It keeps its value, so the slider keeps its last fill.
            holding = false;
        }
    }

    void showGogo()
    {
        // Turns the hit object's renderer off and on in turn, once per 1.15 s repeat.
        if (blinkHidden == false)
        {
            rendering.enabled = false;
            blinkHidden = true;
        }
        else
        {
            rendering.enabled = true;
            blinkHidden = false;
        }
    }

    /// <summary>
    /// Any trigger exit, not only leaving the EndBox, resets the hold. A pending EndCanWin then
    /// finds holdTime at 0 and does nothing.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        holding = false;
        holdTime = 0;
        ImageSld.gameObject.SetActive(false);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "EndBox")
        {
            holding = true ;
            // Entering again restarts the 5 s wait from zero instead of stacking a second call.
            CancelInvoke("EndCanWin");
            Invoke("EndCanWin", 5f);
        } else if (other.gameObject.tag == "Cuba") {
            // Cuba objects are hidden on contact and cost no life.
            other.gameObject.SetActive(false);
        }
    }
}
