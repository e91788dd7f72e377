using UnityEngine;

/// <summary>
/// Control flags of the main camera.
/// </summary>
public class MainCamera : MonoBehaviour {

	public static bool Maincontrol0;
	public static bool Maincontrol1;

}
