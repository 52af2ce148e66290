using UnityEngine;

public class SitPlayer : MonoBehaviour {
	public GameManager GM;
	// Use this for initialization
	void Start () {
		GM = FindObjectOfType<GameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the car entry button while the Player stays inside, and hides it on exit.
	/// </summary>
	void OnTriggerStay (Collider other)
	{
		
		if (other.gameObject.tag == "Player") {
			GM.CarInButton.SetActive (true);
		}
	}
	void OnTriggerExit (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			GM.CarInButton.SetActive (false);

		}
	}
}
