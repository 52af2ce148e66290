using UnityEngine;

/// <summary>
/// Trigger that starts the next level dialogue when the player reaches it.
/// </summary>
public class PickMe : MonoBehaviour
{
    public Reference Ref;
    public GameManager GM;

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
        if(other.gameObject.tag == "Player")
        {
            Ref.GetComponent<L1Statements>().LevelStatements();
            GM.PlayerControl.GetComponent<PlayerControl>().abc();

            // Destroyed after use so each pickup advances the dialogue only once.
            Destroy(this.gameObject);
        }
    }
}
