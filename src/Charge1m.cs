using UnityEngine;

/// <summary>
/// Online shot control of player 1, switched on and off by Connect, Dentro0m and Fuorim.
/// </summary>
public class Charge1m : MonoBehaviour {

	public static int anim1;
	public static bool tiro;

}
