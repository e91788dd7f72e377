using UnityEngine;

/// <summary>
/// Flags of the settings scene, cleared by Helpopt before it opens.
/// </summary>
public class Tennis1 : MonoBehaviour {

	public static bool eccolo;
	public static bool ovvia;

}
