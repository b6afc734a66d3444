/*
 * Unlocks level buttons from saved progress when the scene starts, and saves the chosen level
 * number when a level handler is called. Both steps share the PlayerPrefs keys lockCity, a running
 * maximum, and LevelNumber, the last level chosen, so a choice made here raises lockCity on a
 * later Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour
{
    /// <summary>
    /// Parallel to lockbtn, so index i in both arrays refers to the same level. Both arrays need at
    /// least lockCity minus one entries, or Start throws.
    /// </summary>
    public GameObject[] levelbtn;

    public GameObject[] lockbtn;

    void Start()
    {
        // GetInt returns 0 for a missing key, so on first run lockCity takes LevelNumber's value.
        // This step only ever raises lockCity.
        if (PlayerPrefs.GetInt("lockCity") < PlayerPrefs.GetInt("LevelNumber"))
        {
            PlayerPrefs.SetInt("lockCity", PlayerPrefs.GetInt("LevelNumber"));
        }
        // Unlocks the first lockCity minus one buttons: lockCity 5 enables indices 0 to 3, and
        // lockCity 0 or 1 unlocks nothing.
        for(int i = 0; i < PlayerPrefs.GetInt("lockCity")-1; i++)
        {
            levelbtn[i].GetComponent<Button>().interactable = true;
            lockbtn[i].SetActive(false);
        }
        
    }
    // Update is called once per frame
    void Update()
    {
    
    }
    /// <summary>
    /// Each LevelN handler only stores N, and Start reads it on a later run to extend lockCity.
    /// </summary>
    public void Level1()
    {
        PlayerPrefs.SetInt("LevelNumber", 1);
        
    }
    public void Level2()
    {
        PlayerPrefs.SetInt("LevelNumber", 2);
        
    }
    public void Level3()
    {
        PlayerPrefs.SetInt("LevelNumber", 3);
        
    }
    public void Level4()
    {
        PlayerPrefs.SetInt("LevelNumber", 4);
        
    }
    public void Level5()
    {
        PlayerPrefs.SetInt("LevelNumber", 5);
        
    }
    public void Level6()
    {
        PlayerPrefs.SetInt("LevelNumber", 6);
        
    }
    public void Level7()
    {
        PlayerPrefs.SetInt("LevelNumber", 7);
        
    }
    public void Level8()
    {
        PlayerPrefs.SetInt("LevelNumber", 8);
        
    }
    public void Level9()
    {
        PlayerPrefs.SetInt("LevelNumber", 9);
        
    }
    public void Level10()
    {
        PlayerPrefs.SetInt("LevelNumber", 10);
        
    }
    public void Level11()
    {
        PlayerPrefs.SetInt("LevelNumber", 11);
        
    }
    public void Level12()
    {
        PlayerPrefs.SetInt("LevelNumber", 12);
        
    }
    public void Level13()
    {
        PlayerPrefs.SetInt("LevelNumber", 13);
        
    }
    public void Level14()
    {
        PlayerPrefs.SetInt("LevelNumber", 14);
        
    }
    public void Level15()
    {
        PlayerPrefs.SetInt("LevelNumber", 15);
        
    }
    public void Level16()
    {
        PlayerPrefs.SetInt("LevelNumber", 16);
        
    }
    public void Level17()
    {
        PlayerPrefs.SetInt("LevelNumber", 17);
        
    }
    public void Level18()
    {
        PlayerPrefs.SetInt("LevelNumber", 18);
        
    }
    public void Level19()
    {
        PlayerPrefs.SetInt("LevelNumber", 19);
        
    }
    public void Level20()
    {
        PlayerPrefs.SetInt("LevelNumber", 20);
        
    }

}
