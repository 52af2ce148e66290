using UnityEngine;

public class CutSceneCamera : MonoBehaviour
{
    public GameObject[] InitialPoint;
    public GameObject[] Targets;
    public GameManager GM;
    // Start is called before the first frame update
    void Start()
    {
        GM = FindObjectOfType<GameManager>();
        // GM.Level indexes both InitialPoint and Targets, so each needs an entry per level.
        transform.position = InitialPoint[GM.Level].transform.position;
        print(GM.Level);
    }

    // Update is called once per frame
    void Update()
    {
        // The camera drifts forward and down at one unit per second while facing the target.
        transform.Translate(Vector3.forward * Time.deltaTime);
        transform.Translate(Vector3.down * Time.deltaTime);

        transform.LookAt(Targets[GM.Level].transform);
    }
}
