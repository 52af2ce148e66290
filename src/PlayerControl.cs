/*
 * Turns a UI scrollbar on this object and the W/S keys into Animator flags on CurrentPlayer,
 * unless stopControls is set. The scrollbar works like a lever: below 0.5 backs up, above 0.5
 * walks forward, and exactly 0.5 leaves the flags as they are. RunFast toggles GameManager.Run,
 * which the forward cases read.
 */
using UnityEngine;
using UnityEngine.UI;
public class PlayerControl : MonoBehaviour {
	private bool walk;
	private bool run;
    /// <summary>
    /// Static, so one value pauses input for every PlayerControl at once.
    /// </summary>
    public static bool stopControls = false;
	public Transform CurrentPlayer;
	// Use this for initialization
	void Start () {

     
		
	}
	
	// Update is called once per frame
	void LateUpdate () {
        if (!stopControls)
        {
            // This branch runs every frame, so it overwrites the key flags on the next frame
            // unless the value is exactly 0.5.
            if (GetComponent<Scrollbar>().value < 0.5f)
            {
                CurrentPlayer.GetComponent<Animator>().SetBool("walk", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("back", true);
                CurrentPlayer.GetComponent<Animator>().SetBool("run", false);
            }
            else if (GetComponent<Scrollbar>().value > 0.5f)
            {
                // Running on the scrollbar keeps the walk flag and plays it at 1.6 times speed
                // instead of setting run; the back branch leaves speed as it was.
                if (GameManager.Run)
                {
                    CurrentPlayer.GetComponent<Animator>().SetBool("walk", true);
                    CurrentPlayer.GetComponent<Animator>().SetBool("back", false);
                    CurrentPlayer.GetComponent<Animator>().speed = 1.6f;
                }
                else
                {
                    CurrentPlayer.GetComponent<Animator>().speed = 1f;
                    CurrentPlayer.GetComponent<Animator>().SetBool("walk", true);
                    CurrentPlayer.GetComponent<Animator>().SetBool("back", false);
                }
            }


            // Keys are read after the scrollbar, so on the frame a key goes down its flags win.
            if (Input.GetKeyDown(KeyCode.S))
            {
                CurrentPlayer.GetComponent<Animator>().SetBool("walk", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("back", true);
                CurrentPlayer.GetComponent<Animator>().SetBool("run", false);
            }
            else 
            if (Input.GetKeyDown(KeyCode.W))
            {
                if (GameManager.Run)
                {
                    CurrentPlayer.GetComponent<Animator>().SetBool("run", true);
                    CurrentPlayer.GetComponent<Animator>().SetBool("walk", false);
                    CurrentPlayer.GetComponent<Animator>().SetBool("back", false);

                }
                else
                {
                    CurrentPlayer.GetComponent<Animator>().SetBool("run", false);
                    CurrentPlayer.GetComponent<Animator>().SetBool("walk", true);
                    CurrentPlayer.GetComponent<Animator>().SetBool("back", false);
                }
            }


            // Releasing either key clears all three flags.
            if (Input.GetKeyUp(KeyCode.S))
            {
                CurrentPlayer.GetComponent<Animator>().SetBool("walk", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("back", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("run", false);
            }
            if (Input.GetKeyUp(KeyCode.W))
            {
                CurrentPlayer.GetComponent<Animator>().SetBool("walk", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("back", false);
                CurrentPlayer.GetComponent<Animator>().SetBool("run", false);
            }
       
		
		}
	}
	public void RunFast(){
		if (GameManager.Run) {
            GameManager.Run = false;
        }
        else
        {
            GameManager.Run = true;
        }
    }
    /// <summary>
    /// Setting 0.5 puts the lever in its dead zone, so neither scrollbar branch fires and the last
    /// flags stay.
    /// </summary>
    public void abc()
    {
        GetComponent<Scrollbar>().value = 0.5f;

    }
}
