using UnityEngine;

/// <summary>
/// Sets per match, 1 or 3, saved as "Set".
/// </summary>
public class Labelsets : MonoBehaviour {

	public static int sets;

}
