/*
 * Plays one of the anims clips and every few seconds swaps it behind a fade: ImageFade starts
 * fading, which raises f_Image's CanvasGroup alpha and switches clip while covered, then unFading
 * lowers alpha, hides the image and schedules ImageFade again, so the cycle repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class RandomAnims : MonoBehaviour {
	// Use this for initialization

	public Image f_Image;
	public AnimationClip[] anims;
	public int val;
	void Start () {
		
		// The integer overload excludes the maximum, so the first clip is index 0, 1 or 2.
		val = Random.Range (0, 3);

		GetComponent<Animator> ().Play (anims [val].name);
        Invoke("ImageFade", 4);

		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void ImageFade()
    {
        StartCoroutine(fading());
    }
    IEnumerator fading()
    {
        f_Image.gameObject.SetActive(true);
        f_Image.GetComponent<CanvasGroup>().alpha = 0;

        for (int i = 0; i <= 40; i++)
        {
            f_Image.GetComponent<CanvasGroup>().alpha +=0.025f ;
            
            yield return new WaitForSeconds(0.005f);

        }
		// val counts up and wraps: 4 becomes 5, and 5 becomes 0.
		if (val < 5)
			val++;
		else
			val = 0;
		GetComponent<Animator> ().Play (anims [val].name);
        StartCoroutine(unFading());
    }

    IEnumerator unFading()
    {
        f_Image.gameObject.SetActive(true);

        f_Image.GetComponent<CanvasGroup>().alpha = 1;

        for (int i = 0; i <= 40; i++)
        {
            f_Image.GetComponent<CanvasGroup>().alpha -= 0.025f;

            yield return new WaitForSeconds(0.005f);

        }
        f_Image.gameObject.SetActive(false);

        Invoke("ImageFade", 4);
    }
}
