/*
 * Drop-off point for family members. When the player's car enters, the trigger turns itself off
 * and raises the car's drag to 5, then DropKids lowers it to 0.05 one second later. Each member
 * whose Out flag is set is reactivated, placed at their out position and sent to Destination
 * through NavMeshTest. The son and daughter also swap back from their seated car versions, and
 * their agent and NavMeshTest are enabled after a further second each. Finally the next particle
 * is shown and this object destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DropSchool : MonoBehaviour
{
    /// <summary>
    /// Holds the car that entered, so DropKids can lower its drag again.
    /// </summary>
    public GameObject temp; 
    public GameObject nextParticle;
    public Transform Destination;
    public GameManager GM;

    public GameObject FatherPositionOut;
    public GameObject SonPositionOut;
    public GameObject DaghterPositionOut;
    public GameObject MotherPositionOut;

    public bool SonOut;
    public bool DaughterOut;
    public bool FatherOut;
    public bool MotherOut;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {
            // Turning off the collider first keeps a second entry from starting another drop.
            GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().drag = 5;
            temp = other.gameObject;
            StartCoroutine(DropKids());

        }
    }
    IEnumerator DropKids()
    {
        Debug.Log("2");
        yield return new WaitForSeconds(1f);
        Debug.Log("3");
        temp.GetComponent<Rigidbody>().drag = 0.05f;

        if (SonOut == true)
        {
            GM.Son.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarSon.SetActive(false);

            GM.Son.transform.position = SonPositionOut.transform.position;
            GM.Son.GetComponent<NavMeshTest>().Destination = Destination;
            // The agent and NavMeshTest are switched on only after the son has been moved to
            // SonPositionOut.
            yield return new WaitForSeconds(1f);

            GM.Son.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            GM.Son.GetComponent<NavMeshTest>().enabled = true;
            
        }
        if (DaughterOut == true)
        {
            GM.Daughter.SetActive(true);
            GM.References.GetComponent<SidePlayers>().CarDaughter.SetActive(false);

            GM.Daughter.transform.position = DaghterPositionOut.transform.position;
            GM.Daughter.GetComponent<NavMeshTest>().Destination = Destination;
            yield return new WaitForSeconds(1f);

            GM.Daughter.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
            GM.Daughter.GetComponent<NavMeshTest>().enabled = true;

        }
        // The father and mother get no wait and no enable step. Their agent and NavMeshTest keep
        // whatever state they already had.
        if (FatherOut == true)
        {
            GM.Father.SetActive(true);
            GM.Father.transform.position = FatherPositionOut.transform.position;
            GM.Father.GetComponent<NavMeshTest>().Destination = Destination;
        }
        if (MotherOut == true)
        {
            GM.Mother.SetActive(true);
            GM.Mother.transform.position = MotherPositionOut.transform.position;
            GM.Mother.GetComponent<NavMeshTest>().Destination = Destination;
        }

        nextParticle.SetActive(true);
        // With both children dropped off, this is reached about three seconds after entry.
        Destroy(this.gameObject);
    }
}
