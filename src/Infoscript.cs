/*
 * The Start coroutine waits eleven seconds, activates EMTransition, then loads the Tennis Menu
 * scene 0.3 seconds later.
 */
using UnityEngine;
using System.Collections;

public class Infoscript : MonoBehaviour {
	
	public GameObject EMTransition;
	public IEnumerator Start () {
		
		yield return new WaitForSeconds(11);
		EMTransition.gameObject.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel("Tennis Menu");	//live menu scene

	}

}
