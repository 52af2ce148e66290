using UnityEngine;

/// <summary>
/// Holds only a public enable flag and has no behaviour of its own.
/// </summary>
public class EnableButton : MonoBehaviour
{
    public bool enable;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
