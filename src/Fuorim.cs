using UnityEngine;
using System.Collections;

/// <summary>
/// Networked version of the out check, whose stop shuts down only the local player's controls.
/// </summary>
public class Fuorim : MonoBehaviour {
	
	public AudioSource audio1;       		//audio1 -- ECCE HOMO
	public AudioSource audio2;        	    //audio2 -- U MAD
	public AudioSource audio3;              //audio3 -- ace
	public AudioSource audio4;              //audio4 -- WILHELM

	public GameObject[] outs; 				//out tag game objects
	public GameObject in0;
	public GameObject in1;
	public GameObject ins;
	
	public bool ballstop;					//ball control stop
	
	public void Start () {
		
		outs = GameObject.FindGameObjectsWithTag("Out"); 	//out tag game objects
		ins = GameObject.FindWithTag("InS");
		in0 = GameObject.FindWithTag ("In0");
		in1 = GameObject.FindWithTag ("In1");
	
		ballstop = false;						//ball control stop turned off
		
	}

	public void sendposition () {
		
		// Resets the ball position value shared through Effetto to 2.
		Effetto.posball = 2;					//default ball position
	
	}

	/// <summary>
	/// Freezes the rally: marks the ball as stopped, disables player movement and all court
	/// colliders, and resets the bounce and serve state for the next serve.
	/// </summary>
	public void stop () {
		
		ballstop = true;						//stop ball control
		
		// Runs on both client and server, so the Player0m(Clone) tagged object must exist on every
		// peer.
		GameObject.FindWithTag ("Player0m(Clone)").GetComponent<Interactm>().st();			//stop Interactm script for client
		
		//disable CharacterController and charge scripts depending on client/server
		if(Network.isClient) {
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<CharacterController>().enabled = false;
			GameObject.FindWithTag("Player0m(Clone)").GetComponent<Charge0m>().enabled = false;
			GameObject.FindWithTag("Player0m(Clone)").collider.enabled = false;
			Charge0m.tiro = false;
		}
		if(Network.isServer) {
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<CharacterController>().enabled = false;
			GameObject.FindWithTag("Player1m(Clone)").GetComponent<Charge1m>().enabled = false;
			GameObject.FindWithTag("Player1m(Clone)").collider.enabled = false;
			Charge1m.tiro = false;
		}
		
		// The in and out colliders are turned off so the ball cannot score again before the scene
		// reloads.
		GameObject.FindWithTag("In0").collider.enabled = false;			//disable in0 colliders
		GameObject.FindWithTag("In1").collider.enabled = false;			//disable in1 colliders
		GameObject.FindWithTag("InS").collider.enabled = false;			//disable inS colliders
		
		foreach (GameObject up in outs) {								//foreach up, the gameobjects from list
			up.collider.enabled = false;								//disable all out tag colliders
		}
		
		// The bounce counters are reset here because they are static and keep their values across
		// scene loads.
		Dentro0m.rimbalzo = 0;											//counter for Dentro0m reset
		Dentro1m.rimbalzo = 0;											//counter for Dentro1m reset
		DentroSm.rimbalzo = 0;											//counter for DentroSm reset
		
		Effetto.colpita0 = false;										//Effetto script reset on interactions
		Effetto.colpita1 = false;
		
		// Both serve flags are set so whichever side serves next can launch.
		Servizio1m.serve = true;										//enable re-launching service
		Servizio0m.serve = true;
		
		DentroSm.entrata = false;										//receiver reset input for the next service
		
	}

	public IEnumerator secondserve1 () {
		
		yield return new WaitForSeconds (1.0f);					//wait...
	
	}
	
	public IEnumerator secondserve0 () {
		
		// Waits one second plus one frame's delta, slightly longer than secondserve1.
		yield return new WaitForSeconds (1 + Time.deltaTime);			//wait...
	
	}
	
	/// <summary>
	/// Unlike the single player version, this does not check for a winner before reloading.
	/// </summary>
	public IEnumerator loadlevel () {
		
		Destroy (GameObject.FindGameObjectWithTag("Home").GetComponent<Backm>());	//break menu call
		yield return new WaitForSeconds (3);										//wait...
		
		//load serve level on multiplayer mode
		//for first serve player1 and for second serve player0

		if(Score.onservice == true) Application.LoadLevel("Round Multiplayer Serve1"); 
		else Application.LoadLevel("Round Multiplayer Serve0");
		
	}

}
