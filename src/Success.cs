using UnityEngine;

public class Success : MonoBehaviour {
	public GameManager GM;
	public Transform Target;
	// Use this for initialization
	void Start () {
		GM = FindObjectOfType<GameManager> ();

		// Target and start position are read once. The object starts 2, 4, 2 units off the player,
		// then faces the car while drifting left at one unit per second.
		Target = GM.MainCamera.GetComponent<RCC_Camera> ().playerCar.transform;
		this.transform.position = GM.PlayerControl.GetComponent<PlayerControl> ().CurrentPlayer.position + new Vector3(2,4,2);
	
	}
	
	// Update is called once per frame
	void Update () {
		this.transform.LookAt (Target);
		this.transform.Translate (Vector3.left* Time.deltaTime);
	}
}
