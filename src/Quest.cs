using UnityEngine;

/// <summary>
/// Holds the statements for each level, set in the Inspector. It has no logic.
/// </summary>
public class Quest : MonoBehaviour {

	public string[] LevelStatements;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
