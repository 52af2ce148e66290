/*
 * Lets the player choose a control scheme from a settings popup. ControlsChange hides every
 * scheme, saves the choice as "C_Num" and on GameManager, and shows the matching tutorial child.
 * Tutorial then closes the popup and enables Controls[value], so ControlsChange must run first.
 */
using UnityEngine;

public class CharacterControls : MonoBehaviour
{
    public GameObject Setting;

    public GameObject[] AllControls;

    public GameObject[] Controls;

    public GameManager GM;

    public int value;
    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void SettingPopUp()
    {
        GM.PopupCanvas.gameObject.SetActive(true);
        GM.Setting.SetActive(true);
    }

    public void ControlsChange(int ControlValue)
    {
        for (int i = 0; i < AllControls.Length; i++)
        {
            AllControls[i].SetActive(false);
        }
        PlayerPrefs.SetInt("C_Num", ControlValue);
        GM.ControlNumber = ControlValue;
        value = ControlValue;

        GM.ControlsTutorial.SetActive(true);
        // The same index later selects Controls[value] in Tutorial, which hides only tutorial
        // children 0 to 2.
        GM.ControlsTutorial.transform.GetChild(ControlValue).gameObject.SetActive(true);

        GM.Setting.SetActive(false);
    }

    public void Tutorial()
    {
        GM.PopupCanvas.gameObject.SetActive(false);

        GM.ControlsTutorial.SetActive(false);
        Controls[value].SetActive(true);
        GM.ControlsTutorial.transform.GetChild(0).gameObject.SetActive(false);
        GM.ControlsTutorial.transform.GetChild(1).gameObject.SetActive(false);
        GM.ControlsTutorial.transform.GetChild(2).gameObject.SetActive(false);
    }
}
