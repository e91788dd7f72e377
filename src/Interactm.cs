using UnityEngine;

/// <summary>
/// Online hit handling of a player; st() stops it at the end of a rally.
/// </summary>
public class Interactm : MonoBehaviour {

	public void st () {
		enabled = false;
	}

}
