// Stand-in for the ControlFreak2 touch-input package: its input calls hand on to the engine's Input.
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        public static bool GetKey(KeyCode key)
        {
            return Input.GetKey(key);
        }

        public static float GetAxis(string axisName)
        {
            return Input.GetAxis(axisName);
        }
    }
}
