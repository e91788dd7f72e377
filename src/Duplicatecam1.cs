using UnityEngine;

/// <summary>
/// Control flag of the second duplicate camera.
/// </summary>
public class Duplicatecam1 : MonoBehaviour {

	public static bool tc1;

}
