/*
 * On click, NGUITools shows paneltour3 and hides paneltour2, swapping the visible panel.
 */
using UnityEngine;

public class Freccia2p : MonoBehaviour {

	public GameObject paneltour2;
	public GameObject paneltour3;

	public void OnClick () {

		NGUITools.SetActive(paneltour3,true);
		NGUITools.SetActive(paneltour2,false);
	
	}

}
