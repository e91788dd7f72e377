using UnityEngine;

/// <summary>
/// Racquet shown in the shop, 1 to 9.
/// </summary>
public class Racquet : MonoBehaviour {

	public static int racquet;

}
