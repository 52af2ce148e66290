/*
 * Sends family members walking to per-level targets, once, on the first Update after this
 * component runs. otherPositions is indexed by GM.Level, so it needs an entry for every level in
 * which this component is enabled. For each non-null target slot, the matching character is tagged
 * OtherPlayers, activated, and given a NavMeshTest destination. Empty slots leave that character
 * untouched. Start finds GM before the first Update reads it.
 */
using UnityEngine;
using UnityEngine.AI;

public class OtherDestinations : MonoBehaviour
{
    [System.Serializable]
    public class OtherPos
    {
        public GameObject SonPosition;
        public GameObject DaughterPosition;
        public GameObject MomPosition;
        public GameObject DadPosition;
    }

    public OtherPos[] otherPositions;
    public GameManager GM;
    /// <summary>
    /// False triggers one round of assignment on the next Update. Setting it back to false repeats
    /// the round.
    /// </summary>
    public bool AssignPositions;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (AssignPositions == false)
        {
            SonPositionAssign();
            DaughterPositionAssign();
            FatherPositionAssign();
            MotherPositionAssign();
            AssignPositions = true;
        }
    }

    public void SonPositionAssign()
    {
        if (otherPositions[GM.Level].SonPosition != null)
        {
            // The OtherPlayers tag makes OutsideDoor open for this character without running the
            // player's door sequence.
            GM.Son.tag = "OtherPlayers";
            GM.Son.SetActive(true);
            // NavMeshTest disables itself and the agent on arrival, so both are re-enabled before
            // the new destination is set.
            GM.Son.GetComponent<NavMeshTest>().enabled = true;
            GM.Son.GetComponent<NavMeshAgent>().enabled = true;
            // The target's Transform is stored rather than its position, so NavMeshTest keeps
            // following the marker if the marker moves.
            GM.Son.GetComponent<NavMeshTest>().Destination = otherPositions[GM.Level].SonPosition.transform;
        }

    }

    public void FatherPositionAssign()
    {
        if (otherPositions[GM.Level].DadPosition != null)
        {
            GM.Father.tag = "OtherPlayers";
            GM.Father.SetActive(true);
            GM.Father.GetComponent<NavMeshTest>().enabled = true;
            GM.Father.GetComponent<NavMeshAgent>().enabled = true;
            GM.Father.GetComponent<NavMeshTest>().Destination = otherPositions[GM.Level].DadPosition.transform;
        }

    }

    public void DaughterPositionAssign()
    {
        if (otherPositions[GM.Level].DaughterPosition != null)
        {
            GM.Daughter.tag = "OtherPlayers";
            GM.Daughter.SetActive(true);
            GM.Daughter.GetComponent<NavMeshTest>().enabled = true;
            GM.Daughter.GetComponent<NavMeshAgent>().enabled = true;
            GM.Daughter.GetComponent<NavMeshTest>().Destination = otherPositions[GM.Level].DaughterPosition.transform;
        }

    }

    public void MotherPositionAssign()
    {
        if (otherPositions[GM.Level].MomPosition != null)
        {
            GM.Mother.tag = "OtherPlayers";
            GM.Mother.SetActive(true);
            GM.Mother.GetComponent<NavMeshTest>().enabled = true;
            GM.Mother.GetComponent<NavMeshAgent>().enabled = true;
            GM.Mother.GetComponent<NavMeshTest>().Destination = otherPositions[GM.Level].MomPosition.transform;
        }
    }
}
