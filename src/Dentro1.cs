/*
 * The trigger zone for the other side's point. The first ball entry, while ballstop is false,
 * plays two sounds, adds to counter1, sets Score.onservice to true and has male1 cheer. Unless the
 * scoreboard's Winner0 or Winner1 component is enabled, it schedules a serve-scene reload three
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public partial class Dentro1 : MonoBehaviour {
public AudioSource audio1;

public AudioSource audio2;

public GameObject scoreboard;

public GameObject player00;

public GameObject player01;

public GameObject player1;

public GameObject player2;

public GameObject in0;

public GameObject in1;

public  GameObject[] outs;

 public bool ballstop;
   public static int counter1=0;
public void Start () {
	AudioSource[] mysound = GameObject.FindWithTag ("Sound").GetComponents<AudioSource>();
			audio1 = mysound[0];
			audio2 = mysound[1];
outs= GameObject.FindGameObjectsWithTag("Out");
		player00=GameObject.FindWithTag("player00");
player01=GameObject.FindWithTag("player01");
player1=GameObject.FindWithTag("Player1");
player2=GameObject.FindWithTag("Player2");
		ballstop=false;
}
public void OnTriggerEnter(Collider other){
if (other.tag == "Ball"){
		
				if (ballstop==false){
				audio1.Play();
				audio2.Play();
			
				counter1=counter1+1;
// With onservice true, loadlevel picks Tennis Single Serve1p, unless something else changes the
// flag during the three-second wait.
Score.onservice=true;
				stop();
	GameObject.FindWithTag("Male00").animation.CrossFade("idle");
							GameObject.FindWithTag("Male01").animation.CrossFade("idle");
							GameObject.FindWithTag("male1").animation.CrossFade("cheer_1");
							GameObject.FindWithTag("male2").animation.CrossFade("idle");
			if ((scoreboard.GetComponent("Winner0") as Behaviour).enabled==false &&(scoreboard.GetComponent("Winner1") as Behaviour).enabled==false){
			StartCoroutine(loadlevel());
				 }
				
			
				
			}
}
}
public IEnumerator loadlevel () {
// The Back component on the Home object is destroyed before the wait, and the winner check repeats
// afterwards so that a match-ending point loads no serve scene.
Destroy ((GameObject.FindGameObjectWithTag("Home").GetComponent("Back") as Back));
yield return new WaitForSeconds(3);
	if ((scoreboard.GetComponent("Winner0") as Behaviour).enabled==false &&(scoreboard.GetComponent("Winner1") as Behaviour).enabled==false){
	 if (Score.onservice==true) Application.LoadLevel("Tennis Single Serve1p");else{Application.LoadLevel("Tennis Single Serve0p");}}
	
	}
	
}
