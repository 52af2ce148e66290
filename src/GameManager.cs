/*
 * Drives a single level scene: on Start it reads the saved level index and control scheme, shows
 * only that level's zone and objects, picks which family member and car setup the level uses, and
 * places the controlled character at the level's spawn point. Levels 1 to 9 then type out a quest
 * statement and freeze time until StartOk resumes play, while level 0 runs a cutscene instead.
 * Other scripts raise levelUp or LevelFail, which LateUpdate turns into the win or fail popup
 * sequence, each ending with time frozen. Time.timeScale is the shared pause state: instruction,
 * info, pause and result popups set it to 0 and their closing buttons set it back to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameManager : MonoBehaviour
{
    [System.Serializable]
    public class LevelOns
    {
        public GameObject[] LevelEnables;
    }
    [Header("References")]
    public GameObject References;
    [Header("GameObjects")]
    public LevelOns[] Le_Ons;
    /// <summary>
    /// Spawn transform for each level, indexed by Level; LevelPositions copies its position and
    /// rotation onto the controlled character, and StartLevel copies it onto Daughter at level 0.
    /// </summary>
    public GameObject[] levelPosition;
    /// <summary>
    /// One zone per level; Start leaves only LevelZones[Level] active, and levels 4 and 8 take the
    /// car's start pose from the zone's first child.
    /// </summary>
    public GameObject[] LevelZones;
    
    public GameObject MainCamera;
    public GameObject CarCamera;
    public GameObject Car;
    public GameObject SuccessFailCam;
    public GameObject[] SelectedRoom;
    public bool tutorialSeen;
    public GameObject TutorialPanel;
    public int Level;
    public GameObject PlayerControl;
    public AudioClip Click;
    /// <summary>
    /// Sister and Mom hold alternates for Daughter and Mother; LevelRequirement swaps index 1 in
    /// for later levels, so every method using Daughter or Mother acts on whichever object was last
    /// assigned.
    /// </summary>
    public GameObject[] Sister;
    public GameObject[] Mom;

    [Header("UIObjects")]
    public GameObject[] PlayModeGUI;
    public GameObject[] CarGUI;
    public GameObject[] CharacterGUI;
    public UnityEngine.UI.Image f_Image;
    public GameObject CarInButton;
    public UnityEngine.UI.Image StartView;
    public UnityEngine.UI.Text StatementText;
    public GameObject OkButton;
    public Canvas RCCCanvas;
    public GameObject Map;
    public UnityEngine.UI.Text InfoText;
    public UnityEngine.UI.Text WinEndText;
    public GameObject[] Controls;
    public GameObject ControlsTutorial;
    public int ControlNumber;
    [Header("PopUps")]
    public Canvas PopupCanvas;
    public GameObject Instruction;
    public GameObject Win;
    public GameObject Loose;
    public GameObject RateUs;
    public GameObject Pause;
    public GameObject Info;
    public GameObject WinEnd;
    public GameObject Setting;

    [Header("Players")]
    public GameObject Father;
    public GameObject Mother;
    public GameObject Son;
    public GameObject Daughter;
    [Header("Bool")]
    public bool levelUp;
    public bool LevelFail;
    /// <summary>
    /// Static, so it is shared by every GameManager and readable without a reference; Start resets
    /// it to false on each scene load.
    /// </summary>
    public static bool Run;
    // Start is called before the first frame update
    void Start()
    {
        // Reset first because result popups leave timeScale at 0 before the next scene loads, and
        // every WaitForSeconds below runs on scaled time.
        Time.timeScale = 1;
        
        // A missing key reads as 0, so a first run starts at level 0; the value indexes
        // LevelZones, Le_Ons and levelPosition and must be within their lengths.
        Level = PlayerPrefs.GetInt("Level");
        ControlNumber = PlayerPrefs.GetInt("C_Num");

        LetsView();
        Run = false;
        GuiOff();
        // Example: with Level 2 and five zones, only zone 2 ends active and zones 0, 1, 3 and 4
        // are hidden.
        for (int i = 0; i < LevelZones.Length; i++)
        {
            if (i == Level)
            {
                LevelZones[i].SetActive(true);
            }
            else
            {
                LevelZones[i].SetActive(false);
            }
        }

        for (int i = 0; i < Le_Ons[Level].LevelEnables.Length; i++)
        {
            Le_Ons[Level].LevelEnables[i].SetActive(true);
        }

        // Level 0 skips the typed instructions and starts the cutscene; levels 1 to 9 all show
        // instructions and then run LevelRequirement, and any other value sets up neither.
        if (Level == 0)
        {
            // LevelRequirement must run before anything reads CurrentPlayer, since it selects the
            // controlled character that LevelPositions then moves.
            LevelRequirement();
            References.GetComponent<CutScenes>().StartCutScene();
        }
        else if (Level == 1)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 2)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 3)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 4)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 5)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 6)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 7)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 8)
        {
            LevelInstructions();
            LevelRequirement();
        }
        else if (Level == 9)
        {
            LevelInstructions();
            LevelRequirement();
        }
    }

    /// <summary>
    /// Shows the start overlay fully opaque and starts its fade-out.
    /// </summary>
    public void LetsView()
    {
        StartView.GetComponent<CanvasGroup>().alpha= 1;
        StartView.gameObject.SetActive(true);
        StartCoroutine(ViewRoutine());
    }
    /// <summary>
    /// Fades by re-launching itself: each pass lowers alpha by 0.01 and starts a new copy, so about
    /// 100 passes take alpha from 1 to 0. The 0.0005 second wait is shorter than a frame, so one
    /// step runs per frame; with timeScale at 0 the wait would not finish.
    /// </summary>
    IEnumerator ViewRoutine()
    {
        if(StartView.GetComponent<CanvasGroup>().alpha > 0)
        {
            StartView.GetComponent<CanvasGroup>().alpha -= 0.01f;
            yield return new WaitForSeconds(0.0005f);
            StartCoroutine(ViewRoutine());
        }
        else
        {
            // The overlay is deactivated only once alpha reaches 0, so it stops covering the view
            // underneath.
            StartView.gameObject.SetActive(false);
        }
    }

   
    /// <summary>
    /// levelUp and LevelFail are set from outside; checking them here turns each raised flag into
    /// one popup sequence.
    /// </summary>
    private void LateUpdate()
    {
        // The ad combination follows the level in a cycle of five: levels 0 and 5 use
        // Combination1, 1 and 6 Combination2, up to 4 and 9 using Combination5. LevelSuccessful
        // clears levelUp before its first wait, so this block runs once per raised flag.
        if (levelUp)
        {
            if (Level == 0)
            {
                StartCoroutine(LevelSuccessful());
                
                AdvertisementManager.instance.Combination1();
                
            }
            else if (Level == 1)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination2();
            }
            else if (Level == 2)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination3();
            }
            else if (Level == 3)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination4();
            }
            else if (Level == 4)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination5();
            }
            else if (Level == 5)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination1();
            }
            else if (Level == 6)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination2();
            }
            else if (Level == 7)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination3();
            }
            else if (Level == 8)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination4();
            }
            else if (Level == 9)
            {
                
                StartCoroutine(LevelSuccessful());
                AdvertisementManager.instance.Combination5();
            }
        }
        if (LevelFail)
        {
            // Cleared before the coroutine starts so the next LateUpdate does not start a second
            // fail sequence.
            LevelFail = false;
            StartCoroutine(LevelFailed());
        }
      // Holding L starts LevelSuccessful directly, with no ad combination.
      if(Input.GetKey(KeyCode.L))
        {
            StartCoroutine(LevelSuccessful());
        }
    }
    /// <summary>
    /// Shows every play-mode control; GuiOff is its inverse, used when popups or results take over
    /// the screen.
    /// </summary>
    public void GuiOn()
    {
        for (int i = 0; i < PlayModeGUI.Length; i++)
        {
            PlayModeGUI[i].SetActive(true);
        }
    }
    public void GuiOff()
    {
        for (int i = 0; i < PlayModeGUI.Length; i++)
        {
            PlayModeGUI[i].SetActive(false);
        }
    }
    /// <summary>
    /// Runs a fade to full cover and back: 21 fade-in steps, one second held, then 21 fade-out
    /// steps.
    /// </summary>
    public void ImageFade()
    {
        StartCoroutine(fading());
    }

    IEnumerator fading()
    {
        f_Image.gameObject.SetActive(true);
        f_Image.GetComponent<CanvasGroup>().alpha = 0f;
        // The loop runs 21 times (0 through 20), adding 0.05 each time, so alpha goes from 0 to at
        // least 1 and the image covers the screen fully.
        for (int i = 0; i <= 20; i++)
        {
            f_Image.GetComponent<CanvasGroup>().alpha += 0.05f;
            yield return new WaitForSeconds(0.005f);
        }
        // Holds full cover for a second before unFading starts the reverse.
        yield return new WaitForSeconds(1f);
        StartCoroutine(unFading());
    }

    IEnumerator unFading()
    {
        f_Image.gameObject.SetActive(true);
        f_Image.GetComponent<CanvasGroup>().alpha = 1f;
        for (int i = 0; i <= 20; i++)
        {
            f_Image.GetComponent<CanvasGroup>().alpha -= 0.05f;
            yield return new WaitForSeconds(0.005f);
        }
        // Deactivated after the fade-out so the image no longer sits over the UI.
        f_Image.gameObject.SetActive(false);

    }
    /// <summary>
    /// Handler for the OK button that Instructions reveals; it undoes the timeScale 0 set there,
    /// hides the instruction popup and brings up the gameplay GUI plus the control layout chosen by
    /// ControlNumber.
    /// </summary>
    public void StartOk()
    {
        AdvertisementManager.instance.StartInstuctions();
        Time.timeScale = 1;
        Instruction.SetActive(false);
        PopupCanvas.gameObject.SetActive(false);
        GuiOn();
        // ControlNumber comes from the saved "C_Num" key and must index Controls; only the chosen
        // layout is switched on here.
        Controls[ControlNumber].SetActive(true);
    }
    /// <summary>
    /// Only level 0 has a start step: the bed version of the daughter is hidden and the playable
    /// Daughter appears at the level 0 spawn point.
    /// </summary>
    public void StartLevel()
    {
       
        if(Level==0)
        {
            Daughter.SetActive(true);
            
            References.GetComponent<SidePlayers>().BedDaughter.SetActive(false);
            Daughter.transform.position = levelPosition[Level].transform.position;
            Daughter.transform.rotation = levelPosition[Level].transform.rotation;
        }
    }

    public void LevelInstructions()
    {
        StartCoroutine(Instructions());
    }
    /// <summary>
    /// Waits two seconds, shows the instruction popup, then types this level's statement from Quest
    /// one character every 0.05 seconds with a click each. Example: a 40-character statement
    /// finishes after 2 + 1 + 40 × 0.05 + 0.4 = 5.4 seconds, when the OK button appears. Time
    /// freezes only after that, so StartOk is the way back to play.
    /// </summary>
    IEnumerator Instructions()
    {
        yield return new WaitForSeconds(2);
        Instruction.SetActive(true);
       // Cleared first because the loop appends to whatever text is already there.
       StatementText.text = string.Empty; 
       string st = GetComponent<Quest>().LevelStatements[Level];
            yield return new WaitForSeconds(1f);
        for(int i = 0; i < st.Length; i++)
        {
            StatementText.text += st[i];
            ButtonClick();
            yield return new WaitForSeconds(0.05f);
            
        }
        yield return new WaitForSeconds(0.4f);
        OkButton.SetActive(true);
        Time.timeScale = 0f;
    }
    /// <summary>
    /// Re-shows the current statement in the info popup and pauses time; InfoOk closes it and
    /// resumes.
    /// </summary>
    public void LevelInfo()
    {
        InfoText.text = StatementText.text;
        PopupCanvas.gameObject.SetActive(true);
        Info.SetActive(true);
        Time.timeScale = 0f;
    }
    public void InfoOk()
    {
        PopupCanvas.gameObject.SetActive(false);
        Info.SetActive(false);
        Time.timeScale = 1f;
    }
    /// <summary>
    /// DaughterPlayer, FatherPlayer, SonPlayer and MotherPlayer make one family member the
    /// controlled character: PlayerControl and the orbit camera target it, and only its
    /// BasicBehaviour and MoveBehaviour stay enabled. The others are not deactivated; only those
    /// two components are turned off.
    /// </summary>
    public void DaughterPlayer()
    {
        Daughter.SetActive(true);
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer = Daughter.transform;
        MainCamera.GetComponent<ThirdPersonOrbitCamBasic>().player = Daughter.transform;
        Father.GetComponent<BasicBehaviour>().enabled = false;
        Father.GetComponent<MoveBehaviour>().enabled = false;
        Mother.GetComponent<BasicBehaviour>().enabled = false;
        Mother.GetComponent<MoveBehaviour>().enabled = false;
        Son.GetComponent<BasicBehaviour>().enabled = false;
        Son.GetComponent<MoveBehaviour>().enabled = false;

        Daughter.GetComponent<BasicBehaviour>().enabled = true;
        Daughter.GetComponent<MoveBehaviour>().enabled = true;
    }
    public void FatherPlayer()
    {
        Father.SetActive(true);
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer = Father.transform;
        MainCamera.GetComponent<ThirdPersonOrbitCamBasic>().player = Father.transform;
        Father.GetComponent<BasicBehaviour>().enabled = true;
        Father.GetComponent<MoveBehaviour>().enabled = true;
        Mother.GetComponent<BasicBehaviour>().enabled = false;
        Mother.GetComponent<MoveBehaviour>().enabled = false;
        Son.GetComponent<BasicBehaviour>().enabled = false;
        Son.GetComponent<MoveBehaviour>().enabled = false;

        Daughter.GetComponent<BasicBehaviour>().enabled = false;
        Daughter.GetComponent<MoveBehaviour>().enabled = false;
    }
    public void SonPlayer()
    {
        Son.SetActive(true);
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer = Son.transform;
        MainCamera.GetComponent<ThirdPersonOrbitCamBasic>().player = Son.transform;
        Father.GetComponent<BasicBehaviour>().enabled = false;
        Father.GetComponent<MoveBehaviour>().enabled = false;
        Mother.GetComponent<BasicBehaviour>().enabled = false;
        Mother.GetComponent<MoveBehaviour>().enabled = false;
        Son.GetComponent<BasicBehaviour>().enabled = true;
        Son.GetComponent<MoveBehaviour>().enabled = true;


        Daughter.GetComponent<BasicBehaviour>().enabled = false;
        Daughter.GetComponent<MoveBehaviour>().enabled = false;
    }
    /// <summary>
    /// Same switch as the other player methods, with Mother's components enabled before she is
    /// activated.
    /// </summary>
    public void MotherPlayer()
    {
        Mother.GetComponent<BasicBehaviour>().enabled = true;
        Mother.GetComponent<MoveBehaviour>().enabled = true;
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer = Mother.transform;
        Mother.SetActive(true);

        MainCamera.GetComponent<ThirdPersonOrbitCamBasic>().player = Mother.transform;
        Father.GetComponent<BasicBehaviour>().enabled = false;
        Father.GetComponent<MoveBehaviour>().enabled = false;
        Son.GetComponent<BasicBehaviour>().enabled = false;
        Son.GetComponent<MoveBehaviour>().enabled = false;


        Daughter.GetComponent<BasicBehaviour>().enabled = false;
        Daughter.GetComponent<MoveBehaviour>().enabled = false;
    }

    /// <summary>
    /// Applies per-level setup. Level 0 has its own if, so the else-if chain below starts again at
    /// level 1. Assignments to Daughter or Mother come before the player switch, because the switch
    /// methods act on whatever object the field holds at that moment. Example: level 6 points
    /// Mother at Mom[1] and Daughter at Sister[1], then MotherPlayer makes Mom[1] the controlled
    /// character.
    /// </summary>
    public void LevelRequirement()
    {
        if (Level == 0)
        {
            // Level 0 shows all four bed versions and switches no player, so LevelPositions moves
            // the character PlayerControl already holds.
            References.GetComponent<SidePlayers>().BedDaughter.SetActive(true);
            References.GetComponent<SidePlayers>().BedMother.SetActive(true);
            References.GetComponent<SidePlayers>().BedFather.SetActive(true);
            References.GetComponent<SidePlayers>().BedSon.SetActive(true);
            Daughter = Sister[0];
        }
        if (Level == 1)
        {
            MotherPlayer();
            Daughter = Sister[0];
            References.GetComponent<OtherDestinations>().enabled = true;
            }

        else if (Level == 2)
        {

            Daughter = Sister[1];
            DaughterPlayer();
            References.GetComponent<OtherDestinations>().enabled = true;}

        else if (Level == 3)
        {
            MotherPlayer();
            // Level 3 runs with the car hidden.
            Car.SetActive(false);        
        }

        else if (Level == 4)
        {
            Daughter = Sister[1];
            DaughterPlayer();
            // Levels 4 and 8 park the car at the first child of the level's zone and turn on its
            // seated figure.
            Car.transform.position = LevelZones[Level].transform.GetChild(0).position;
            Car.transform.rotation = LevelZones[Level].transform.GetChild(0).rotation;
            Car. GetComponent<CarPlayer>().SitPlayer.SetActive(true);
        }


       
        else if (Level == 5)
        {
            MotherPlayer();
        }
        else if (Level == 6)
        {
            Mother = Mom[1];
            Daughter = Sister[1];
            MotherPlayer();
            References.GetComponent<OtherDestinations>().enabled = true;
        }
        else if (Level == 7)
        {
            Mother = Mom[1];
            Daughter = Sister[1];
            MotherPlayer();
        }
        else if (Level == 8)
        {
            Mother = Mom[1];
            Daughter = Sister[1];
            DaughterPlayer();
            References.GetComponent<OtherDestinations>().enabled = true;
            Car.transform.position = LevelZones[Level].transform.GetChild(0).position;
            Car.transform.rotation = LevelZones[Level].transform.GetChild(0).rotation;
            Car.GetComponent<CarPlayer>().SitPlayer.SetActive(true);
        }
        else if (Level == 9)
        {
            Mother = Mom[1];
            Daughter = Sister[1];
            MotherPlayer();
            References.GetComponent<OtherDestinations>().enabled = true;
        }
        // Runs for every level, after the switch above, so the spawn and the map marker use the
        // character just selected.
        LevelPositions();
    }
    /// <summary>
    /// Deactivates whatever object Mother refers to one second after it is started.
    /// </summary>
    IEnumerator MomOffTemp()
    {
        yield return new WaitForSeconds(1f);

        Mother.SetActive(false);
        
    }
    /// <summary>
    /// Moves the controlled character to levelPosition[Level] and makes the map follow it;
    /// InsideDoor compares against this map target to decide whose door passage changes the scene.
    /// </summary>
    public void LevelPositions()
    {
        print(PlayerControl.GetComponent<PlayerControl>().CurrentPlayer.name);
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer.position = levelPosition[Level].transform.position;
        PlayerControl.GetComponent<PlayerControl>().CurrentPlayer.rotation = levelPosition[Level].transform.rotation;
        Map.GetComponent<MapCanvasController>().playerTransform = PlayerControl.GetComponent<PlayerControl>().CurrentPlayer;
    }

    /// <summary>
    /// Hands view and map tracking to the car: MainCamera is switched off and the car camera on.
    /// </summary>
    public void PlayerCar()
    {
        MainCamera.SetActive(false);
        CarCamera.SetActive(true);
        Map.GetComponent<MapCanvasController>().playerTransform = Car.transform;

    }

    /// <summary>
    /// Win sequence: two seconds after the GUI is hidden the result popup opens, and four seconds
    /// after the win panel appears time freezes, six seconds in all. Level 9 instead shows the
    /// ending panel, then its text one second later, freezing after seven seconds.
    /// </summary>
    IEnumerator LevelSuccessful()
    {
        GuiOff();
        PlayerControl.GetComponent<PlayerControl>().abc();
        // Cleared before the first wait so LateUpdate does not start another copy on the next
        // frame.
        levelUp = false;
        yield return new WaitForSeconds(2);
        PopupCanvas.gameObject.SetActive(true);
        if (Level != 9)
        {           
        Win.SetActive(true);
        yield return new WaitForSeconds(4);
        Time.timeScale = 0;
        }
        else
        {
            WinEnd.SetActive(true);
            yield return new WaitForSeconds(1);
            WinEndText.gameObject.SetActive(true);
            yield return new WaitForSeconds(4);
            Time.timeScale = 0;
        }
    }

    public void failLevel()
    {

        StartCoroutine(LevelFailed());
    }
    /// <summary>
    /// Same timing as the win path: popup after two seconds, time frozen four seconds later. Unlike
    /// the win path, the play-mode GUI is left as it is.
    /// </summary>
    IEnumerator LevelFailed()
    {
        yield return new WaitForSeconds(2);
        PopupCanvas.gameObject.SetActive(true);
        Loose.SetActive(true);
        yield return new WaitForSeconds(4);
        Time.timeScale = 0;
    }

    /// <summary>
    /// Pause and Resume mirror each other on GUI, popup canvas and timeScale.
    /// </summary>
    public void PauseMenu()
    {
        GuiOff();
        PopupCanvas.gameObject.SetActive(true);
        Pause.SetActive(true);
        Time.timeScale = 0;
    }
    public void Resume()
    {
        GuiOn();
        PopupCanvas.gameObject.SetActive(false);
        Pause.SetActive(false);
        Time.timeScale = 1;
    }

    /// <summary>
    /// Loads the loading scene by name; timeScale is not reset here and stays as it was until a
    /// Start like this one sets it.
    /// </summary>
    public void Restart()
    {
        AdvertisementManager.instance.Restart();
        Application.LoadLevel("Loading");
    }
    public void Home()
    {
        AdvertisementManager.instance.MainMenu();
        Application.LoadLevel("MainMenu");
    }


    /// <summary>
    /// Passes the "Level" key and the just-finished level to CLProgress before leaving for the
    /// level selector; HomeSuccess does the same on the way to the main menu.
    /// </summary>
    public void NextLevel()
    {
        GetComponent<CLProgress>().UpdateLevel("Level", Level);
        Application.LoadLevel("LevelSelector");

    }

    public void HomeSuccess()
    {
        AdvertisementManager.instance.MainMenu();
        GetComponent<CLProgress>().UpdateLevel("Level", Level);
        Application.LoadLevel("MainMenu");

    }
    /// <summary>
    /// Turns on the car buttons and the RCC canvas; CharacterControls turns on its own buttons and
    /// disables the canvas, and neither hides the other set of buttons.
    /// </summary>
    public void CarControls()
    {
        for(int i = 0; i < CarGUI.Length; i++)
        {
            CarGUI[i].SetActive(true);

        }
        RCCCanvas.enabled = true;
    }
    public void CharacterControls()
    {
        for(int i = 0; i < CharacterGUI.Length; i++)
        {
            CharacterGUI[i].SetActive(true);
        }
        RCCCanvas.enabled = false;
    }
    /// <summary>
    /// Played once per typed character in Instructions, at 0.8 volume, through the AudioSource on
    /// this object.
    /// </summary>
    public void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(Click,0.8f);
    }

    /// <summary>
    /// Opens this app's Google Play listing, using AdUnits.BUNDLE_ID as the id.
    /// </summary>
    public void rateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdUnits.BUNDLE_ID);
    }
}
