using UnityEngine;

/// <summary>
/// Control flags of camera 0.
/// </summary>
public class Cam0 : MonoBehaviour {

	public static bool Cam0control0;
	public static bool Cam0control1;

}
