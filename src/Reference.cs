using UnityEngine;

/// <summary>
/// Only holds a GameManager reference set in the Inspector. It has no logic.
/// </summary>
public class Reference : MonoBehaviour {
	public GameManager GM;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
