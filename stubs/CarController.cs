// Stand-in for the car controller asset: the controller that the game enables when the player
// drives, and the camera's car. It drives nothing.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
}

public class RCC_Camera : MonoBehaviour
{
    public RCC_CarControllerV3 playerCar;
}
