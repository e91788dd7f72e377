/*
 * A trigger zone that scores one side's point. The first ball entry, which requires ballstop to be
 * false, plays two sounds, adds to counter0 and sets Score.onservice to false. Unless the
 * scoreboard's Winner0 or Winner1 component is enabled, it then schedules a serve-scene reload
 * three seconds later.
 */
using UnityEngine;
using System.Collections;

public partial class Dentro0 : MonoBehaviour {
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
   public static int counter0=0;
public void Start () {
	// The Sound-tagged object needs at least two AudioSources; the first two become audio1 and
	// audio2.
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
			
				counter0=counter0+1;
Score.onservice=false;
				stop();
				
	GameObject.FindWithTag("Male00").animation.CrossFade("cheer_1");
							GameObject.FindWithTag("Male01").animation.CrossFade("idle");
							GameObject.FindWithTag("male1").animation.CrossFade("idle");
							GameObject.FindWithTag("male2").animation.CrossFade("idle");
				 if ((scoreboard.GetComponent("Winner0") as Behaviour).enabled==false &&(scoreboard.GetComponent("Winner1") as Behaviour).enabled==false){
					 
				StartCoroutine(loadlevel());
				 }
	
			}
				
}
}
public IEnumerator loadlevel () {
Destroy ((GameObject.FindGameObjectWithTag("Home").GetComponent("Back") as Back));
yield return new WaitForSeconds(3);
	 // The winner check repeats after the wait so that a point which ends the match loads nothing.
	 // Score.onservice picks the scene: with it false, as set here, the next scene is Tennis
	 // Single Serve0p.
	 if ((scoreboard.GetComponent("Winner0") as Behaviour).enabled==false &&(scoreboard.GetComponent("Winner1") as Behaviour).enabled==false){
	 if (Score.onservice==true) Application.LoadLevel("Tennis Single Serve1p");else{Application.LoadLevel("Tennis Single Serve0p");}}
	
	}
	
}
