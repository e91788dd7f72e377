using UnityEngine;

/// <summary>
/// Control flags of camera 1.
/// </summary>
public class Cam1 : MonoBehaviour {

	public static bool Cam1control0;
	public static bool Cam1control1;

}
