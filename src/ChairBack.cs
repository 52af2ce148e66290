using UnityEngine;

public class ChairBack : MonoBehaviour
{
    bool stop;
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        // speed is the delay in seconds before the chair stops, not a movement rate.
        Invoke("ChairStop", speed);
    }

    // Update is called once per frame
    void Update()
    {
        if(stop == false)
        {
            transform.Translate(Vector3.back * Time.deltaTime);
        }
    }

    void ChairStop()
    {
        stop = true;
    }
}
