using UnityEngine;

public class HideMe : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Hides non-player characters that walk into this trigger.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "OtherPlayers")
        {
            other.gameObject.SetActive(false);
        }
        
    }
}
