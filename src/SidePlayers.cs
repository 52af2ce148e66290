using UnityEngine;

/// <summary>
/// Holds the bed and car figures for each family member, set in the Inspector. It has no logic.
/// </summary>
public class SidePlayers : MonoBehaviour {
	public GameObject BedMother,BedFather,BedSon,BedDaughter,CarMother,CarFather,CarSon,CarDaughter;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
