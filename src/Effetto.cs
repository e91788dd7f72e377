using UnityEngine;

/// <summary>
/// Online hit flags and ball state: posball 1 is set for a serve, 2 marks a bounce.
/// </summary>
public class Effetto : MonoBehaviour {

	public static bool colpita0;
	public static bool colpita1;
	public static int posball;

}
