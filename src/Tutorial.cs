/*
 * Walks through tutorial steps: ShowStep reveals a step's image, arrow and text at half-second
 * intervals, then shows OkButton 2 seconds later, 3.5 seconds in all; chaloOk hides the arrow and
 * text and shows the next step, or ends the tutorial after the last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Tutorial : MonoBehaviour {
	[System.Serializable]
	public class TutorialStep{
		public GameObject Image;
		public GameObject Arrow;
		public GameObject Text;
	}
	public TutorialStep[] tt;
	public GameObject OkButton;
	private int counter;
	public GameManager GM;
	// Use this for initialization
	void Start () {
		// tt needs at least one step, or ShowStep fails on index 0.
		counter = 0;
		GM=FindObjectOfType<GameManager> ();
		StartCoroutine (ShowStep ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator ShowStep()
	{
		yield return new WaitForSeconds (0.5f);
		tt [counter].Image.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		tt [counter].Arrow.SetActive (true);
		yield return new WaitForSeconds (0.5f);
		tt [counter].Text.SetActive (true);
		yield return new WaitForSeconds (2);

		OkButton.SetActive (true);


	}
	public void chaloOk()
	{


		// With 3 steps, counter 0 and 1 advance; at 2, which equals Length-1, the panel closes.
		// The image stays active when advancing.
		if (counter < tt.Length-1) {
			tt [counter].Arrow.SetActive (false);
			tt [counter].Text.SetActive (false);

			OkButton.SetActive (false);
			counter++;
			StartCoroutine (ShowStep());

		} else {
            print("asasas");
            GM.LevelInstructions ();
			GM.TutorialPanel.SetActive (false);
		}
	}
}
