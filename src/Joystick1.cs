using UnityEngine;

/// <summary>
/// Set while the touch stick is pressed.
/// </summary>
public class Joystick1 : MonoBehaviour {

	public static bool pressed;

}
