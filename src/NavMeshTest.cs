/*
 * Steers a NavMeshAgent toward Destination every frame. Non-dog characters play a walk animation
 * on the way and switch themselves off on arrival.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavMeshTest : MonoBehaviour
{
    public NavMeshAgent agent;
    public Transform Destination;
    public float distance;
    public GameObject temp;
    public GameManager GM;
    public bool dog;

    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
        agent = GetComponent<NavMeshAgent>();

        // Non-dog characters are moved only by the agent, so their other movement scripts are
        // switched off here.
        if (dog == false)
        {
            this.GetComponent<BasicBehaviour>().enabled = false;
            this.GetComponent<MoveBehaviour>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        agent.SetDestination(Destination.position);
        if (dog == false)
        {
            distance = Vector3.Distance(transform.position, Destination.position);
            // Within one unit, for example at a distance of 0.8, the character idles and disables
            // both the agent and this script. It then stays put until something re-enables them,
            // as OtherDestinations does.
            if (distance > 1)
            {
                GetComponent<Animator>().Play("walk_fwd");
            }
            else
            {
                GetComponent<Animator>().Play("Idle 1");
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                gameObject.GetComponent<NavMeshTest>().enabled = false;
            }
        }

    }
}
