using UnityEngine;

/// <summary>
/// Serve flag of the player side.
/// </summary>
public class Servizio : MonoBehaviour {

	public static bool serve;

}
