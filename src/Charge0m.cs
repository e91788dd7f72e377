using UnityEngine;

/// <summary>
/// Online shot control of player 0, switched on and off by Connect, Dentro0m and Fuorim.
/// </summary>
public class Charge0m : MonoBehaviour {

	public static int anim0;
	public static bool tiro;

}
