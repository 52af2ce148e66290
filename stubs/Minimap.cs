// Stand-in for the minimap asset: the transform the map follows and a marker's shown flag. It draws
// nothing.
using UnityEngine;

public class MapCanvasController : MonoBehaviour
{
    public Transform playerTransform;
}

public class MapMarker : MonoBehaviour
{
    public bool isActive = true;
}
