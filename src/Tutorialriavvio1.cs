/*
 * Clears the Interact hit flags and sets both serve flags on Start. When a "Ball"-tagged object
 * enters this trigger, it waits four seconds, does the same again, then loads "Tennis Help 2".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialriavvio1 : MonoBehaviour {
	

public void Start () {
	
	Interact.colpita0 = false;
	Interact.colpita1 = false;
	
	Servizio.serve = true;
	Servizio0.serve = true;
	
}
	public IEnumerator OnTriggerEnter(Collider other) {
		
		if (other.tag == "Ball"){
			
			yield return new WaitForSeconds(4f);
			
			Interact.colpita0 = false;
			Interact.colpita1 = false;
			
			Servizio.serve = true;
			Servizio0.serve = true;
			
			Application.LoadLevel ("Tennis Help 2");
			
		}
		
	}

}
