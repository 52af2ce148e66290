/*
 * Level-select screen driven by the "SavedLevel" PlayerPrefs value, which holds the highest
 * unlocked level index. Start shows a lock sprite on each level button whose child index is above
 * that value and disables it. LevelSelect previews the chosen level's icon and instruction text.
 * GoStartLevel then writes the chosen index under "Level" and loads the "Loading" scene. Both
 * methods share tempValue, so LevelSelect must run before GoStartLevel or the start uses level 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ControlFreak2;

public class CLManager : MonoBehaviour
{
    public int levelID;
    public Sprite[] levelIcons;
    public Sprite lockImage;
    public GameObject levelCanvas;
    public GameObject SelectedLevel;
    public int tempValue;

    public string[] Instructions;
    public Text InsText;

    string levelKey = "Level";

    // Use this for initialization
    void Start()
    {
        levelID = PlayerPrefs.GetInt("SavedLevel");

        Time.timeScale = 1;

        // The order of children under levelCanvas is taken as the level order. With SavedLevel 3,
        // children 0 to 3 stay usable and child 4 onward is locked.
        for (int i = 0; i < levelCanvas.transform.childCount; i++)
        {
            if (i > PlayerPrefs.GetInt("SavedLevel"))
            {
                levelCanvas.transform.GetChild(i).GetComponent<Image>().sprite = lockImage;
                levelCanvas.transform.GetChild(i).GetComponent<Button>().interactable = false;

            }
        }
       
    }

    private void Update()
    {
        if (CF2Input.GetKey(KeyCode.Escape))
        {
            SceneManager.LoadScene("ModeSelection");
        }
    }


    public void LevelSelect(int selectedLevel)
    {
        if (selectedLevel <= PlayerPrefs.GetInt("SavedLevel"))
        {
            PlayerPrefs.SetInt(levelKey, selectedLevel);
            tempValue = selectedLevel;
            // On the first selection the panel is shown at once. If it is already open, "LevelOff"
            // plays and ChangeImage swaps the content half a second later, reading the tempValue
            // set just above.
            if (SelectedLevel.activeSelf == false)
            {
                SelectedLevel.SetActive(true);
                SelectedLevel.GetComponent<Image>().sprite = levelIcons[selectedLevel];
                InsText.text = Instructions[selectedLevel];
            }
            else
            {
                SelectedLevel.GetComponent<Animator>().Play("LevelOff");
                Invoke("ChangeImage", 0.5f);
            }
        }
        else {
            print("Level is Locked");

        }
        // This runs whether the selected level was unlocked or not.
        if(selectedLevel >= 9)
        {

            PlayerPrefs.SetInt("Unlocked", 1);
            PlayerPrefs.SetInt("Unlocked1", 1);
        }

    }

    void ChangeImage()
    {
        SelectedLevel.GetComponent<Image>().sprite = levelIcons[tempValue];
        InsText.text = Instructions[tempValue];

    }

    public void GoStartLevel(int selectedLevel)
    {
        // The argument is overwritten, so the button's own value is ignored and the level comes
        // from the last LevelSelect call.
        selectedLevel = tempValue;

        if (selectedLevel <= PlayerPrefs.GetInt("SavedLevel"))
        {
            
            PlayerPrefs.SetInt(levelKey, selectedLevel);
            SceneManager.LoadScene("Loading");

        }
        else
        {
            print("Level is Locked");
        }

        if (selectedLevel >= 9)
        {

            PlayerPrefs.SetInt("Unlocked", 1);
            PlayerPrefs.SetInt("Unlocked1", 1);
        }
    }

    public void reset()
    {
        // Clears every saved key, progress included. Since GetInt returns 0 for a missing key,
        // only level 0 stays unlocked after the reload.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene("LevelSelector");
    }
}
