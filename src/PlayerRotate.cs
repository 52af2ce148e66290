using UnityEngine;
using UnityEngine.UI;
public class PlayerRotate : MonoBehaviour {
	public Transform CurrentPlayer;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Turns 50 degrees per second scaled by frame time, so a 0.016 s frame turns 0.8 degrees.
		// At exactly 0.5 it does not turn.
		if (GetComponent<Scrollbar> ().value < 0.5f) {

			CurrentPlayer.Rotate (Vector3.down * Time.deltaTime*50f);
		}
		else if(GetComponent<Scrollbar> ().value > 0.5f) {

			CurrentPlayer.Rotate (Vector3.up * Time.deltaTime*50f);
		}
	}
    public void abc()
    {
        GetComponent<Scrollbar>().value = 0.5f;

    }
}
