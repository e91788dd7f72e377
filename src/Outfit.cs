using UnityEngine;

/// <summary>
/// Kit chosen for the player, 1 to 5 (white, yellow, green, blue, red).
/// </summary>
public class Outfit : MonoBehaviour {

	public static int outfit;

}
