// Stand-in for the third-person controller asset: the orbit camera's target and the movement
// behaviours that the game's scripts turn on and off. It moves nothing.
using UnityEngine;

public class ThirdPersonOrbitCamBasic : MonoBehaviour
{
    public Transform player;
}

public class BasicBehaviour : MonoBehaviour
{
}

public class MoveBehaviour : MonoBehaviour
{
}
