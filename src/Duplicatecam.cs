using UnityEngine;

/// <summary>
/// Control flag of the duplicate camera.
/// </summary>
public class Duplicatecam : MonoBehaviour {

	public static bool t;

}
