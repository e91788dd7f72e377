using UnityEngine;

/// <summary>
/// Spin of the last shot, 1 to 4.
/// </summary>
public class Effetto1 : MonoBehaviour {

	public static int rotazione;

}
