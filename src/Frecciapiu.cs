using UnityEngine;

public class Frecciapiu : MonoBehaviour {

	public void OnClick () {

		// Wraps the tournament number in 1..13: stepping up from 13 gives 14, which becomes 1.
		Tournament.torneo ++;					//increase the # tournament
		if(Tournament.torneo >= 14)				//max # required = 13
			Tournament.torneo = 1;				//beyond maximum # set it at min
		
		// Start is run again as a coroutine so the tagged Tournament object redraws for the new
		// number.
		StartCoroutine(GameObject.FindGameObjectWithTag("tournament").GetComponent<Tournament>().Start());	//restart tournament script
	
	}

}
