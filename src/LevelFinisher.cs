/*
 * Ends a level when the player enters this trigger. It hides the GUI, brakes the car if CarFinish
 * is set, and after WinDelay seconds sets GM.levelUp.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelFinisher : MonoBehaviour
{
    public float WinDelay;
    public GameManager GM;
    public bool CarFinish;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            if(CarFinish == true)
            {
                // High drag brings the moving car to a halt while its on-screen controls are
                // hidden.
                GM.Car.GetComponent<Rigidbody>().drag = 6;
                GM.RCCCanvas.enabled = false;
            }
            GM.GuiOff();
            StartCoroutine(WinLevel());
        }
    }

    IEnumerator WinLevel()
    {
        yield return new WaitForSeconds(WinDelay);
        GM.levelUp = true;
    }
}
