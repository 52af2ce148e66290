/*
 * Plays the opening bedroom cutscene. StartCutScene turns off the main camera, father and mother,
 * shows the children in bed and sets the father's sleep animation. After 18 seconds it fades and
 * destroys the first child of the current level zone. It then restores the camera and starts the
 * level as the daughter, and one second later opens the tutorial popup.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;

public class CutScenes : MonoBehaviour
{
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        if(CF2Input.GetKey(KeyCode.M))
        {
        }
    }

    public void StartCutScene()
    {
        StartCoroutine(StartingScene());
    }
    IEnumerator StartingScene()
    {
        GM.MainCamera.SetActive(false);
        GM.Father.SetActive(false);
        GM.Mother.SetActive(false);
        GM.References.GetComponent<SidePlayers>().BedDaughter.SetActive(true);
        GM.References.GetComponent<SidePlayers>().BedSon.SetActive(true);
        GM.References.GetComponent<SidePlayers>().BedFather.GetComponent<Animator>().SetBool("moveSleep", true);

        yield return new WaitForSeconds(18f);
        GM.ImageFade();
        yield return new WaitForSeconds(1f);

        // Runs one second after ImageFade starts, so the zone cleanup and camera swap happen
        // during the fade.
        Destroy(GM.LevelZones[GM.Level].transform.GetChild(0).gameObject);

        GM.MainCamera.SetActive(true);
        GM.StartLevel();
        GM.DaughterPlayer();
        yield return new WaitForSeconds(1f);
        GM.PopupCanvas.gameObject.SetActive(true);
        GM.TutorialPanel.SetActive(true);
    }
}
