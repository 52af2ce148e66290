/*
 * Types Statement into MyText one character every 0.06 seconds, playing clip at 0.8 volume for
 * each; text is appended to whatever MyText already shows, and an empty Statement types nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class T_Text : MonoBehaviour {
	public string Statement;
	public Text MyText;
	public AudioClip clip;
	// Use this for initialization
	void Start () {
        StartCoroutine(StartText());
    }
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator StartText()
	{
		for (int i = 0; i < Statement.Length; i++) {
			MyText.text += Statement [i];
            ButtonClick();
			yield return new WaitForSeconds (0.06f);
		}
    }
    public void ButtonClick()
    {
        GetComponent<AudioSource>().PlayOneShot(clip, 0.8f);

    }

}
