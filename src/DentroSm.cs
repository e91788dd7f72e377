using UnityEngine;

/// <summary>
/// Online bounce counter of the serve zone, and whether the serve has entered it.
/// </summary>
public class DentroSm : MonoBehaviour {

	public static int rimbalzo;
	public static bool entrata;

}
