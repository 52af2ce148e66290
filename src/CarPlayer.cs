/*
 * Moves the player into the car. EnterInCar starts a coroutine that hides the GUI and the on-foot
 * marker and fades the screen. After one second it switches GameManager to car control, enables
 * the car's controller and physics, and hides the father. For GM.Level 2, 4, 6 or 8 it shows that
 * level's next objective particle and swaps the walking family members for their seated in-car
 * versions. A checkpoint that Checkpoint stored in temp is activated last.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CarPlayer : MonoBehaviour
{
    public GameObject SitPlayer;

    public GameManager GM;
    /// <summary>
    /// Set by a Checkpoint marked NoPoint, so that checkpoint's successor appears only once the
    /// player is in the car.
    /// </summary>
    public GameObject temp;

    public GameObject NextParticle3;
    public GameObject NextParticle5;
    public GameObject NextParticle7;
    public GameObject NextParticle9;
    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void EnterInCar()
    {
        StartCoroutine(EnteringInCar());
    }
    IEnumerator EnteringInCar()
    {
        GM.GuiOff();
        SitPlayer.GetComponent<MapMarker>().isActive = false;
        GM.ImageFade();

        // The swap from on-foot to car happens one second after ImageFade starts.
        yield return new WaitForSeconds(1f);
        GM.PlayerCar();
        GM.CarControls();
        
        GM.Car.GetComponent<RCC_CarControllerV3>().enabled = true;
        GM.Car.GetComponent<Rigidbody>().isKinematic = false;

        GM.Father.SetActive(false);

        if(GM.Level == 2)
        {
            NextParticle3.SetActive(true);

            GM.Son.SetActive(false);
            // Left off here. When DropSchool reactivates the son, it turns the agent and
            // NavMeshTest back on only after moving him to his drop-off spot.
            GM.Son.GetComponent<NavMeshTest>().enabled = false;
            GM.Son.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

            GM.Daughter.SetActive(false);
            GM.Daughter.GetComponent<NavMeshTest>().enabled = false;
            GM.Daughter.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

            GM.References.GetComponent<SidePlayers>().CarSon.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarDaughter.SetActive(true);
        }
        else if(GM.Level == 4)
        {
            // Level 4 swaps only the daughter. The son and mother keep their current state.
            NextParticle5.SetActive(true);

            GM.References.GetComponent<SidePlayers>().CarDaughter.SetActive(true);
            GM.Daughter.SetActive(false);
        }
        else if(GM.Level == 6)
        {
            NextParticle7.SetActive(true);

            GM.Son.SetActive(false);
            GM.Daughter.SetActive(false);
            GM.Mother.SetActive(false);

            GM.References.GetComponent<SidePlayers>().CarMother.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarSon.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarDaughter.SetActive(true);
        }
        else if(GM.Level == 8)
        {
            NextParticle9.SetActive(true);

            GM.Son.SetActive(false);
            GM.Daughter.SetActive(false);
            GM.Mother.SetActive(false);

            GM.References.GetComponent<SidePlayers>().CarMother.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarSon.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarDaughter.SetActive(true);
        }

        SitPlayer.SetActive(false);
        GM.CarInButton.SetActive(false);

        // This is null unless a NoPoint checkpoint was passed before getting in.
        if(temp != null)
        {
            temp.SetActive(true);
        }
    }
}
