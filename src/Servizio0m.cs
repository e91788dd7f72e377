using UnityEngine;

/// <summary>
/// Online serve of player 0: Connect switches it on for the client's serve levels.
/// </summary>
public class Servizio0m : MonoBehaviour {

	public static int lancio;
	public static bool lunch;
	public static bool serve;

}
