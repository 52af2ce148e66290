/*
 * Drives a level's scripted conversations, showing one line per call. LevelStatements picks a Talk
 * array from GM.Level and TalkNumber and writes the entry at DialogNumber into the dialog text and
 * photo. While lines remain it hands off to WorkingDialogues; on the last line it hands off to
 * DialoguesEnd instead. DialoguesEnd advances TalkNumber and resets DialogNumber, so the next call
 * opens the following conversation. BoxOff closes the box and gives control back, and once a
 * level's final conversation has set AllowWin it also raises GM.levelUp.
 */
using UnityEngine.UI;
using UnityEngine;

public class L1Statements : MonoBehaviour
{
    public GameObject DialogBox;
    public GameObject NextBtn;
    public GameObject D_OffBtn;
    public Text Dialogtext;
    public Image DialogPhoto;
    public GameManager GM;
    /// <summary>
    /// 1-based index of the conversation to play next within the current level. LevelStatements
    /// only has branches for 1 to 3, so a higher value makes a call do nothing.
    /// </summary>
    public int TalkNumber;
    /// <summary>
    /// 0-based index of the next line within the current conversation. WorkingDialogues increments
    /// it per shown line and DialoguesEnd resets it to 0.
    /// </summary>
    public int DialogNumber;
    /// <summary>
    /// Set after the final conversation of levels 0, 1 and 5. From then on every BoxOff call sets
    /// GM.levelUp, and this class never sets it back to false.
    /// </summary>
    public bool AllowWin;
    public Sprite pic;

    [Header("Level 1")]
    public GameObject[] Picks_Level1;
    public Talk[] talk1;
    public Talk[] talk2;

    [Header("Level 2")]
    public Talk[] L2_Talk1;
    public Talk[] L2_Talk2;
    public Talk[] L2_Talk3;

    [Header("Level 4")]
    public Talk[] L4_Talk1;
    public Talk[] L4_Talk2;

    [Header("Level 6")]
    public Talk[] L6_Talk1;
    public Talk[] L6_Talk2;
    public Talk[] L6_Talk3;

    [Header("Level 7")]
    public Talk[] L7_Talk1;
    public Talk[] L7_Talk2;

    // Start is called before the first frame update
    void Start()
    {
        // Every level begins at the first line of its first conversation.
        TalkNumber = 1;
        DialogNumber = 0;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Serializable so the Talk arrays below can be filled in the Inspector. Each entry pairs a
    /// line of dialogue with the photo shown beside it.
    /// </summary>
    [System.Serializable]
    public class Talk
    {
        public Sprite photo;
        public string Dialogue;
    }

    /// <summary>
    /// Runs for every line except a conversation's last. It hides the game GUI, freezes the player
    /// through the static PlayerControl.stopControls flag, shows the box with Next visible and the
    /// close button hidden, and moves DialogNumber on.
    /// </summary>
    public void WorkingDialogues()
    {
        GM.GuiOff();
        PlayerControl.stopControls = true;
        DialogBox.SetActive(true);
        NextBtn.SetActive(true);
        D_OffBtn.SetActive(false);
        DialogNumber++;
    }

    /// <summary>
    /// Runs on a conversation's last line. It shows the box with only the close button, so the
    /// player has to dismiss it through BoxOff, then advances TalkNumber and restarts DialogNumber
    /// at 0 for the next conversation.
    /// </summary>
    public void DialoguesEnd()
    {
        GM.GuiOff();
        DialogBox.SetActive(true);
        NextBtn.SetActive(false);
        D_OffBtn.SetActive(true);
        TalkNumber++;
        DialogNumber = 0;
    }

    /// <summary>
    /// Reverses the dialog state: GUI back on, box hidden, controls unfrozen, and the control
    /// object at GM.ControlNumber reactivated.
    /// </summary>
    public void BoxOff()
    {
        GM.GuiOn();
        DialogBox.SetActive(false);
        PlayerControl.stopControls = false;
        GM.Controls[GM.ControlNumber].SetActive(true);
        // A level's win therefore waits until the final conversation's box is closed, not the
        // moment its last line appears.
        if (AllowWin)
        {
            GM.levelUp = true;
        }
    }

    /// <summary>
    /// Example with a three-entry talk1 at Level 0: calls at DialogNumber 0 and 1 pass DialogNumber
    /// &lt; 2 and go through WorkingDialogues. The third call, at 2, fails that test but passes 2
    /// &lt; 3, so it shows entry 2 and DialoguesEnd moves TalkNumber to 2. An empty array fails
    /// both tests, so nothing shows and TalkNumber never advances.
    /// </summary>
    public void LevelStatements()
    {
        // GM.Level 0 uses talk1/talk2, 1 uses the L2_ arrays, 3 uses L4_, 5 uses L6_ and 6 uses
        // L7_. Any other level value falls through every branch and shows nothing.
        if (GM.Level == 0)
        {
            if (TalkNumber == 1)
            {
                // Length - 1 separates the last line from the earlier ones. The else-if bound
                // means a call with DialogNumber at or past Length shows nothing and changes no
                // state.
                if (DialogNumber < talk1.Length - 1)
                {
                    // Text and photo come from the same entry, so each line stays paired with its
                    // picture.
                    Dialogtext.text = talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = talk1[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < talk1.Length)
                {

                    Dialogtext.text = talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = talk1[DialogNumber].photo;

                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 2)
            {
                // Starts from entry 0 because DialoguesEnd reset DialogNumber when the first
                // conversation finished.
                if (DialogNumber < talk2.Length - 1)
                {
                    Dialogtext.text = talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = talk2[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < talk2.Length)
                {
                    Dialogtext.text = talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = talk2[DialogNumber].photo;
                    DialoguesEnd();
                    // Set in the same call as DialoguesEnd, so any later BoxOff call for this box
                    // already sees it as true.
                    AllowWin = true;
                }
            }
        }
        else if (GM.Level == 1)
        {
            if (TalkNumber == 1)
            {
                if (DialogNumber < L2_Talk1.Length - 1)
                {
                    Dialogtext.text = L2_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk1[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L2_Talk1.Length)
                {

                    Dialogtext.text = L2_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk1[DialogNumber].photo;

                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 2)
            {
                if (DialogNumber < L2_Talk2.Length - 1)
                {
                    Dialogtext.text = L2_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk2[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L2_Talk2.Length)
                {
                    Dialogtext.text = L2_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk2[DialogNumber].photo;
                    DialoguesEnd();
                }
            }
            else if (TalkNumber == 3)
            {
                print(DialogNumber);
                if (DialogNumber < L2_Talk3.Length - 1)
                {
                    Dialogtext.text = L2_Talk3[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk3[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L2_Talk3.Length)
                {
                    Dialogtext.text = L2_Talk3[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L2_Talk3[DialogNumber].photo;
                    DialoguesEnd();
                    // Level 1's win hangs on its third conversation, and level 5's on L6_Talk3.
                    // Levels 3 and 6 never set AllowWin here.
                    AllowWin = true;
                }
            }
        }
        else if (GM.Level == 3)
        {
            if (TalkNumber == 1)
            {
                if (DialogNumber < L4_Talk1.Length - 1)
                {
                    Dialogtext.text = L4_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L4_Talk1[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L4_Talk1.Length)
                {

                    Dialogtext.text = L4_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L4_Talk1[DialogNumber].photo;

                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 2)
            {
                if (DialogNumber < L4_Talk2.Length - 1)
                {
                    Dialogtext.text = L4_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L4_Talk2[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L4_Talk2.Length)
                {
                    Dialogtext.text = L4_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L4_Talk2[DialogNumber].photo;
                    DialoguesEnd();
                }
            }
        }

        else if (GM.Level == 5)
        {
            if (TalkNumber == 1)
            {
                if (DialogNumber < L6_Talk1.Length - 1)
                {
                    Dialogtext.text = L6_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk1[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L6_Talk1.Length)
                {

                    Dialogtext.text = L6_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk1[DialogNumber].photo;

                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 2)
            {
                if (DialogNumber < L6_Talk2.Length - 1)
                {
                    Dialogtext.text = L6_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk2[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L6_Talk2.Length)
                {
                    Dialogtext.text = L6_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk2[DialogNumber].photo;
                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 3)
            {
                if (DialogNumber < L6_Talk3.Length - 1)
                {
                    Dialogtext.text = L6_Talk3[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk3[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L6_Talk3.Length)
                {
                    Dialogtext.text = L6_Talk3[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L6_Talk3[DialogNumber].photo;
                    DialoguesEnd();
                    AllowWin = true;
                }
            }
        }

        else if (GM.Level == 6)
        {
            if (TalkNumber == 1)
            {
                if (DialogNumber < L7_Talk1.Length - 1)
                {
                    Dialogtext.text = L7_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L7_Talk1[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L7_Talk1.Length)
                {

                    Dialogtext.text = L7_Talk1[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L7_Talk1[DialogNumber].photo;

                    DialoguesEnd();
                }
            }

            else if (TalkNumber == 2)
            {
                if (DialogNumber < L7_Talk2.Length - 1)
                {
                    Dialogtext.text = L7_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L7_Talk2[DialogNumber].photo;
                    WorkingDialogues();
                }
                else if (DialogNumber < L7_Talk2.Length)
                {
                    Dialogtext.text = L7_Talk2[DialogNumber].Dialogue;
                    DialogPhoto.sprite = L7_Talk2[DialogNumber].photo;
                    DialoguesEnd();
                    // Instead of a win, level 6's last conversation enables OtherDestinations on
                    // GM.References. Its first Update then sends each family member that has a
                    // target for this level walking to it, and the mother is made visible here as
                    // well.
                    GM.References.GetComponent<OtherDestinations>().enabled = true;
                    GM.Mother.SetActive(true);
                }
            }
        }
    }
}
