using UnityEngine;

/// <summary>
/// Round of the schedule, 1 to 5; Maglia picks the kit colour by it.
/// </summary>
public class Round : MonoBehaviour {

	public static int turno;

}
