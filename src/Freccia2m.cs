using UnityEngine;

/// <summary>
/// Hides the second tour panel and shows the first, so only one of the pair is visible after the
/// click.
/// </summary>
public class Freccia2m : MonoBehaviour {

	public GameObject paneltour1;					//panel1
	public GameObject paneltour2;					//panel2	

	public void OnClick () {

		NGUITools.SetActive(paneltour1,true);		//activate paneltour1
		NGUITools.SetActive(paneltour2,false);		//unactivate panletour2
	
	}

}
