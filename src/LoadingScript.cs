/*
 * Loads sceneToLoad asynchronously from a coroutine Start, mirroring the load progress in the
 * filler image every frame until the operation finishes.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadingScript : MonoBehaviour
{
    public GameObject loadingObj;
    public GameObject loadingFiller;
    public string sceneToLoad;


    // Use this for initialization
    IEnumerator Start()
    {
        Time.timeScale = 1;
        AsyncOperation async = SceneManager.LoadSceneAsync(sceneToLoad);
        while (async.isDone == false)
        {
            loadingFiller.GetComponent<Image>().fillAmount = async.progress;

            // Unity's load progress stops at 0.9 until the scene activates, so the bar is pushed
            // to full at that point.
            if (loadingFiller.GetComponent<Image>().fillAmount >= 0.9f)
            {
                loadingFiller.GetComponent<Image>().fillAmount = 1f;
            }

            yield return null;
        }
        Debug.Log("loading is complete");
        Destroy(loadingObj);
    }
}
