/*
 * Places family members at per-level markers on the first Update, teleporting them rather than
 * walking them there. otherPositions is indexed by GM.Level, so it needs an entry for the current
 * level. Each character whose slot is set is activated and given the marker's position and
 * rotation, and null slots are skipped. Unlike OtherDestinations, no tag, agent or NavMeshTest is
 * touched.
 */
using UnityEngine;

public class OtherPositions : MonoBehaviour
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
    /// Guards the one-time placement. Left false, placement runs on the first frame; resetting it
    /// to false runs it again.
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
            GM.Son.SetActive(true);
            // Position and rotation are copied once, so later moves of the marker do not carry
            // over to the character.
            GM.Son.transform.position = otherPositions[GM.Level].SonPosition.transform.position;
            GM.Son.transform.rotation = otherPositions[GM.Level].SonPosition.transform.rotation;
        }

    }

    public void FatherPositionAssign()
    {
        if (otherPositions[GM.Level].DadPosition != null)
        {
            GM.Father.SetActive(true);
            GM.Father.transform.position = otherPositions[GM.Level].DadPosition.transform.position;
            GM.Father.transform.rotation = otherPositions[GM.Level].DadPosition.transform.rotation;
        }

    }

    public void DaughterPositionAssign()
    {
        if (otherPositions[GM.Level].DaughterPosition != null)
        {
            GM.Daughter.SetActive(true);
            GM.Daughter.transform.position = otherPositions[GM.Level].DaughterPosition.transform.position;
            GM.Daughter.transform.rotation = otherPositions[GM.Level].DaughterPosition.transform.rotation;
        }

    }

    public void MotherPositionAssign()
    {
        if (otherPositions[GM.Level].MomPosition != null)
        {
            GM.Mother.SetActive(true);
            GM.Mother.transform.position = otherPositions[GM.Level].MomPosition.transform.position;
            GM.Mother.transform.rotation = otherPositions[GM.Level].MomPosition.transform.rotation;
        }
    }
}
