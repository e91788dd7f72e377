/*
 * On click, it shows the transition, waits one second for it to play, destroys the "Connect"
 * object and loads the tennis menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrownetwork : MonoBehaviour
{
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
		EMTransition.gameObject.SetActive(true);

		yield return new WaitForSeconds(1);

    	Object.Destroy(GameObject.Find("Connect"));
    	Application.LoadLevel("Tennis Menu");

	}
}
