/*
 * When a "Ball"-tagged object enters this trigger, clears both Interact hit flags, sets both serve
 * flags, and reloads "Tennis Help" two seconds later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialriavvio : MonoBehaviour {
	

	
	public IEnumerator OnTriggerEnter(Collider other) {
		
		if (other.tag == "Ball"){
			
			Interact.colpita0 = false;
			Interact.colpita1 = false;
			
			Servizio.serve = true;
			Servizio0.serve = true;
			
			yield return new WaitForSeconds(2f);
			
		
			Application.LoadLevel ("Tennis Help");
			
		}
		
	}

}
