/*
 * Main menu handlers. Play goes to the LevelSelector scene, the exit dialog blocks the menu until
 * answered, Escape opens that dialog, and Reset erases saved PlayerPrefs data.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ControlFreak2;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{

    public Canvas MainCanvas;
    public Canvas ExitCanvas;
    public Camera MainCamera;
    public AudioClip clicksound;
    public Button Play;

    void Start()
    {
        // Restores normal time so menu timers and animations run even if a previous scene left
        // time paused.
        Time.timeScale = 1;
        StartCoroutine(PlayCoroutine());
    }

    void Update()
    {
        if (CF2Input.GetKey(KeyCode.Escape))
        {
            ExitCanvas.gameObject.SetActive(true);
        }
    }

    public void PlayLevel()
    {
        AdvertisementManager.instance.MainStart();
        // Loaded by name, so the scene must be in the build list under exactly this name.
        SceneManager.LoadScene("LevelSelector");
    }


    public void Reset()
    {
        // Erases every PlayerPrefs key, not only ones this menu wrote.
        PlayerPrefs.DeleteAll();
    }

    public void ShowExitCanvas()
    {
        AdvertisementManager.instance.MainStart();
        ExitCanvas.gameObject.SetActive(true);
        // Disabling the main canvas's CanvasGroup keeps its buttons from reacting behind the
        // dialog. NOExit reverses this.
        MainCanvas.GetComponent<CanvasGroup>().interactable = false;
    }

    public void NOExit()
    {
        ExitCanvas.gameObject.SetActive(false);
        MainCanvas.GetComponent<CanvasGroup>().interactable = true;
    }

    public void YesExit()
    {
        Application.Quit();
    }

    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + AdUnits.BUNDLE_ID);
    }
    IEnumerator PlayCoroutine()
    {
        yield return new WaitForSeconds(2f);
    }
}
