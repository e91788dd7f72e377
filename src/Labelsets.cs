using UnityEngine;

/// <summary>
/// Sets per match, 1 or 3, saved as "Set"; 1 at start, as B1 starts selected.
/// </summary>
public class Labelsets : MonoBehaviour {

	public static int sets = 1;

}
