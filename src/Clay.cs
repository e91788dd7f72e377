using UnityEngine;

/// <summary>
/// Clay surface flag, one of the four surface flags with Grass, Hardb and Hardg.
/// </summary>
public class Clay : MonoBehaviour {

	public static bool clay;

}
