using UnityEngine;

public class Frecciameno : MonoBehaviour {
		
	public void OnClick () {

		// Wraps the tournament number in 1..13: stepping down from 1 gives 0, which becomes 13.
		Tournament.torneo --;					//decrease the # tournament
		if(Tournament.torneo <= 0)				//minimum # required = 1
			Tournament.torneo = 13;				//beyond minimum # set it at max
		
		// Start is run again as a coroutine so the tagged Tournament object redraws for the new
		// number.
		StartCoroutine(GameObject.FindGameObjectWithTag("tournament").GetComponent<Tournament>().Start());	//restart tournament script
	
	}

}
