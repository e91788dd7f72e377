// Stand-ins for the touch-control scripts the game uses only as component and field types (not the
// scripts): the stick's deflection is what the host sets in JoystickCircle.outputXY.
using UnityEngine;

public class FirstPersonControl : MonoBehaviour { }

public class EnergyBar : MonoBehaviour { }

public class JoystickCircle : MonoBehaviour
{
    public static Vector2 outputXY;
}
