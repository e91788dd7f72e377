using UnityEngine;
using System.Collections;

/// <summary>
/// Multiplayer surface pick: shows the transition, waits 0.3 seconds, then sets hardb and raises
/// Connect.serverstart.
/// </summary>
public class Hardb1 : MonoBehaviour {

	public GameObject EMTransition;
	public IEnumerator OnClick () {
		EMTransition.gameObject.SetActive (true);
		yield return new WaitForSeconds(0.3f);
		Clay.clay = false;											//break clay mode
		Grass.grass = false;										//break grass mode
		Hardb.hardb = true;											//select hardb mode
		Hardg.hardg = false;										//break hardg mode
		// Raised last, after the surface flags are set.
		Connect.serverstart = true;
	}

}
