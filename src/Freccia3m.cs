/*
 * On click, NGUITools shows paneltour2 and hides paneltour3, the reverse of Freccia2p.
 */
using UnityEngine;

public class Freccia3m : MonoBehaviour {

	public GameObject paneltour2;
	public GameObject paneltour3;
	
	public void OnClick () {
		
		NGUITools.SetActive(paneltour2,true);
		NGUITools.SetActive(paneltour3,false);
		
	}

}
