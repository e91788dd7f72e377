/*
 * Returns to the tennis menu after a one-second transition, but clicks are ignored while
 * Continue.fermapulsanti is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrowopt : MonoBehaviour
{
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
		if(!Continue.fermapulsanti){

			EMTransition.gameObject.SetActive(true);

			yield return new WaitForSeconds(1);

    		Application.LoadLevel("Tennis Menu");
		}
	}
}
