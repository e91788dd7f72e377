using UnityEngine;

/// <summary>
/// Online bounce counter of the player 1 zone.
/// </summary>
public class Dentro1m : MonoBehaviour {

	public static int rimbalzo;

}
