using UnityEngine;

/// <summary>
/// Serve and toss flags of the computer side; Crowdoff0 fades the crowd while lancio is set.
/// </summary>
public class Servizio0 : MonoBehaviour {

	public static bool serve;
	public static bool lancio;

}
