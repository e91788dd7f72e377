using UnityEngine;

/// <summary>
/// Static serve flags read by Fuori to tell the first serve from the second.
/// </summary>
public class Interact : MonoBehaviour {

	public static bool colpita0 = false;							//invert bool control for puched serve player0

	public static bool colpita1 = false;							//invert bool control for puched serve player1

}
