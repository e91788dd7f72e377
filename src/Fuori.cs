using UnityEngine;
using System.Collections;

public partial class Fuori : MonoBehaviour {
	
	public AudioSource audio1;				//audio1 -- ECCE HOMO
	public AudioSource audio2;				//audio2 -- U MAD
	public GameObject scoreboard;			//score board object

	public GameObject player00;
	public GameObject player01;
	public GameObject player1;				//player1 object
	public GameObject player2;				//player2 object
	
	public GameObject in0;
	public GameObject in1;
	public GameObject[] outs;
	
	public bool ballstop;					//ball stop control
	
	/// <summary>
	/// Audio comes from the tagged Sound object by index, so it needs at least two AudioSource
	/// components in that order or this throws.
	/// </summary>
	public void Start () {
		
		var M = GameObject.FindWithTag("Sound");									//tagged sound object
		audio1 = M.GetComponents<AudioSource>()[0];									//select audio1
		audio2 = M.GetComponents<AudioSource>()[1];									//select audio2

		outs = GameObject.FindGameObjectsWithTag("Out");			//out objects

		player00 = GameObject.FindWithTag("player00");
		player01 = GameObject.FindWithTag("player01");
		player1 = GameObject.FindWithTag ("Player1");				//player1 object
		player2 = GameObject.FindWithTag ("Player2");				//player2 object
		
		// Cleared at start so the first ball into the trigger is counted.
		ballstop = false;											//ball control stop off
		
	}

	/// <summary>
	/// Counts only a ball entering while ballstop is false; each branch calls stop, which sets
	/// ballstop, so one landing scores once.
	/// </summary>
	public void OnTriggerEnter (Collider other) {
	
		if(other.tag == "Ball" && ballstop == false) {
			// Both flags are checked separately, so if both are true one landing runs both
			// branches' scoring.
			if(Interact.colpita0 == true) {				//first service
				
				audio1.Play();							//play first sound
				audio2.Play();							//play second sound
				
				// Out on the first serve gives the point to counter1 and marks the next load as
				// the player1 serve scene.
				Dentro1.counter1 ++;					//scorer count player1 score after out on first service
				Score.onservice = true;					//Score control on after first service
				
				// stop is not defined in this file and belongs to another part of this partial
				// class.
				stop();									//stop simulation

				//animate the characters
				GameObject.FindWithTag("Male00").animation.CrossFade("idle");
				GameObject.FindWithTag("Male01").animation.CrossFade("idle");
				GameObject.FindWithTag("male1").animation.CrossFade("cheer_1");
				GameObject.FindWithTag("male2").animation.CrossFade("idle");
				
				//restart if none has already won
				if(scoreboard.GetComponent<Winner0>().enabled == false && 
				   scoreboard.GetComponent<Winner1>().enabled == false) StartCoroutine(loadlevel());
			} 
			
			if(Interact.colpita1 == true) {				//second service
				
				audio1.Play();							//play first sound
				audio2.Play();							//play second sound
				
				// Out on the second serve gives the point to counter0 and clears onservice so the
				// player0 serve scene loads next.
				Dentro0.counter0 ++;					//scorer count player0 score after out on second service
				Score.onservice = false;				//Score control off after second service
				
				stop();									//stop simulation
				
				//animate the characters
				GameObject.FindWithTag("Male00").animation.CrossFade("cheer_1");
				GameObject.FindWithTag("Male01").animation.CrossFade("idle");
				GameObject.FindWithTag("male1").animation.CrossFade("idle");
				GameObject.FindWithTag("male2").animation.CrossFade("idle");
				
				//restart if none has already won
				if(scoreboard.GetComponent<Winner0>().enabled == false && 
				   scoreboard.GetComponent<Winner1>().enabled == false) StartCoroutine(loadlevel());
			} 
		}
	
	}

	/// <summary>
	/// Removing Back first keeps the menu from being called during the three second pause before
	/// the reload.
	/// </summary>
	public IEnumerator loadlevel () {
		
		Destroy(GameObject.FindGameObjectWithTag("Home").GetComponent<Back>());	//break menu call
		yield return new WaitForSeconds(3);										//wait...
		
		//restart if none has already won
		//load serve level on single mode
		//for first serve player1 and for second serve player0
		if(scoreboard.GetComponent<Winner0>().enabled == false && 
		   scoreboard.GetComponent<Winner1>().enabled == false) 
			if(Score.onservice == true) Application.LoadLevel("Tennis Single Serve1p"); 
			else Application.LoadLevel("Tennis Single Serve0p");
		
	}
	
}
