using UnityEngine;

/// <summary>
/// Set while an exhibition match is being played rather than a tour.
/// </summary>
public class Exhibition : MonoBehaviour {

	public static bool exhibition;

}
