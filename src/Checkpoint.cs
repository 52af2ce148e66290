/*
 * Chains route checkpoints. When the player enters the trigger, the checkpoint destroys itself and
 * either activates nextCheckpoint at once or, when NoPoint is set, hands it to the car's CarPlayer
 * so it appears after the player gets into the car.
 */
using UnityEngine;

public class Checkpoint : MonoBehaviour
{
    public GameObject nextCheckpoint;
    public GameManager GM;

    public bool NoPoint;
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
        if (other.gameObject.tag == "Player")
        {            
            // Destroy takes effect at the end of the frame, so the branch below still runs.
            Destroy(this.gameObject);
            
            if (NoPoint == false)
            {
                nextCheckpoint.SetActive(true);
            }
            else
            {
                GM.Car.GetComponent<CarPlayer>().temp = nextCheckpoint;
            }            
        }
    }
}
