using UnityEngine;
using UnityEngine.AI;
/// <summary>
/// Hands MotherPlayer from player input to the navigation agent, walking it to target.
/// </summary>
public class GoThere : MonoBehaviour
{
    public GameObject MotherPlayer;
    public GameObject target;
    // Start is called before the first frame update
    void Start()
    {
        MotherPlayer.GetComponent<NavMeshAgent>().enabled = true;
        // Player movement scripts are disabled so they do not move the character against the
        // agent.
        MotherPlayer.GetComponent<BasicBehaviour>().enabled = false;
        MotherPlayer.GetComponent<MoveBehaviour>().enabled = false;
        MotherPlayer.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
