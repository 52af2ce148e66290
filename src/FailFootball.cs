using UnityEngine;

public class FailFootball : MonoBehaviour
{
    public GameObject failText;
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

    /// <summary>
    /// A ball entering this trigger shows the fail text for four seconds before failLevel is
    /// called.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "FootBall")
        {
            failText.SetActive(true);
            Invoke("FailInSeconds", 4);
        }
    }
    void FailInSeconds()
    {
        failText.SetActive(false);
        GM.failLevel();
    }
}
