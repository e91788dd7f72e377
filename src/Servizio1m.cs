using UnityEngine;

/// <summary>
/// Online serve of player 1: Connect switches it on for the server's serve levels.
/// </summary>
public class Servizio1m : MonoBehaviour {

	public static int lancio;
	public static bool lunch;
	public static bool serve;

}
