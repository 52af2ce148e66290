/*
 * Fills a progress image over a fixed time, then swaps this canvas for the main one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadingCanvas : MonoBehaviour
{
    public GameObject ThisCanvas;
    public GameObject MainCanvas;
    public Image FillImage;

    // Use this for initialization
    void Start()
    {
        FillImage.fillAmount = 0f;
        // Time.deltaTime scales with timeScale, so a leftover 0 would leave the bar stuck. At 0.22
        // per second it fills in about 4.5 seconds.
        Time.timeScale = 1f;
        MainCanvas.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (FillImage.fillAmount < 1f)
        {
            FillImage.fillAmount += .22f * Time.deltaTime;
        }
        else
        {
            ThisCanvas.SetActive(false);
            MainCanvas.SetActive(true);
            FillImage.fillAmount = 0f;
        }
    }
}
