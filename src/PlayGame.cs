/*
 * Drives a play zone: while both the football and a Player-tagged object are inside its trigger,
 * the controls are shown and the instruction text names the child to pass to. A Player inside also
 * swaps the main camera for the play-mode GUI and recentres the player's slider.
 */
using UnityEngine;

public class PlayGame : MonoBehaviour {
public GameObject Controls;
	public GameManager GM;
    public FootBall ft;
	// Use this for initialization
	void Start () {
		ballIn=playerIn = false;
		GM=FindObjectOfType<GameManager> ();
	}
	private bool playerIn,ballIn;
	// Update is called once per frame
	void Update () {
	    if(ballIn&&playerIn){
            Controls.SetActive(true);
            if (ft.count == 0 || ft.count == 3 || ft.count == 5)
            {
                ft.Ins.text = "Pass the Ball to Your Daughter";
            }
            else
            {
                ft.Ins.text = "Pass the Ball to Your Son";
            }
        }
		else{
         
			Controls.SetActive (false);

		}
	}
	void OnTriggerStay (Collider other)
	{
		if (other.gameObject.tag == "FootBall") {
			ballIn = true;

		}
		// OnTriggerStay repeats this setup on every physics step while the player stays inside,
		// and the exit handler clears only ballIn, so playerIn stays true once set.
		if (other.gameObject.tag == "Player"){
			playerIn = true;
			GM.MainCamera.SetActive (false);
			GM.GuiOff ();
			GM.PlayModeGUI [0].SetActive (true);
		    GM.LevelZones[GM.Level].transform.GetChild(0).gameObject.SetActive(true);
            GM.PlayerControl.GetComponent<PlayerControl>().abc();
            GM.Mother.GetComponent<Animator>().applyRootMotion = false;
        }
	}
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "FootBall") {
			ballIn = false;

		}
	}
}
