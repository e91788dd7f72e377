/*
 * A networked court zone. On the server, each ball entry while ballstop is false adds to rimbalzo
 * and sets Effetto.posball to 2. stop freezes the local player's controls and every line collider,
 * and clears the bounce counts of this and two other zone scripts. After two seconds, secondserve
 * restores the ball and colliders on the server or the player controls on the client.
 */
using UnityEngine;
using System.Collections;

public class Dentro0m : MonoBehaviour {
public AudioSource audio1;

public AudioSource audio2;

public GameObject in0;

public GameObject in1;

public GameObject ins;

public  GameObject[] outs;

 public bool ballstop;

public static int counter0 =0;
/// <summary>
/// rimbalzo is static, so it is shared by all instances; stop clears it along with Dentro1m's and
/// DentroSm's counts.
/// </summary>
public static int rimbalzo =0;
public void Start () {
	outs = GameObject.FindGameObjectsWithTag("Out");
	ins = GameObject.FindWithTag("InS");
in0 = GameObject.FindWithTag("In0");
in1 = GameObject.FindWithTag("In1");
ballstop=false;

}

public void sendposition () 
		{ 
		Effetto.posball=2;

		}
		
public void OnTriggerEnter(Collider other){
//only server sholud calculate bounce and send it
if (Network.isServer==true){
if (other.tag == "Ball(Clone)"){
		
				if (ballstop==false){
rimbalzo=rimbalzo+1;
	sendposition();
			}
				
}
}
}
public void stop () {
ballstop=true;
		((GameObject.FindWithTag ( "Player0m(Clone)").GetComponent ( "Interactm") as Interactm)).st();
	// Each peer disables only the player it owns: the client disables Player0m and the server
	// disables Player1m.
	if (Network.isClient==true){

	(GameObject.FindWithTag("Player0m(Clone)").GetComponent( "CharacterController") as Collider).enabled=false;
		(GameObject.FindWithTag("Player0m(Clone)").GetComponent( "Charge0m") as Behaviour).enabled=false;
		GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		Charge0m.tiro=false;
		}
			
			if (Network.isServer==true){
	(GameObject.FindWithTag("Player1m(Clone)").GetComponent( "CharacterController") as Collider).enabled=false;
		(GameObject.FindWithTag("Player1m(Clone)").GetComponent( "Charge1m") as Behaviour).enabled=false;
		GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;
		Charge1m.tiro=false;
		}
			
		
		
		// Turning off the In0, In1, InS and Out colliders stops any further hits from registering
		// until secondserve re-enables them on the server.
		GameObject.FindWithTag("In0").collider.enabled=false;
			GameObject.FindWithTag("In1").collider.enabled=false;
			GameObject.FindWithTag("InS").collider.enabled=false;
			foreach (GameObject up in outs) up.collider.enabled=false;
rimbalzo=0;
	Dentro1m.rimbalzo=0;
	DentroSm.rimbalzo=0;
	Effetto.colpita0=false;
	Effetto.colpita1=false;
	Servizio1m.serve=true;
	Servizio0m.serve=true;
	DentroSm.entrata=false;
} 
	public IEnumerator secondserve (){

			
			// On the server, after two seconds the ball is held still without gravity and
			// Servizio1m.lancio returns to 1 for the next toss.
			if (Network.isServer==true){
			
			yield return new WaitForSeconds (2);
			DentroSm.entrata=false;
				GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity =false;
				GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity = Vector3.zero;
				Servizio1m.lancio=1;
				(GameObject.FindWithTag("In0").GetComponent("Collider") as Collider).enabled=true;
					(GameObject.FindWithTag("In1").GetComponent("Collider") as Collider).enabled=true;
					(GameObject.FindWithTag("InS").GetComponent("Collider") as Collider).enabled=true;
					foreach (GameObject o in outs) (o.GetComponent("Collider") as Collider).enabled=true;}
					
				// On the client, Player0m's Charge0m, Lookmulti and controller come back on so the
				// client can serve again.
				if (Network.isClient==true){
				yield return new WaitForSeconds (2);
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Charge0m") as Behaviour).enabled=true;
				(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
				Servizio0m.lancio=1;
						(GameObject.FindWithTag("Player0m(Clone)").GetComponent("CharacterController") as Collider).enabled=true;
					
				}
				
				Servizio1m.serve=true;
				Servizio0m.serve=true;
				

	}
	
	}
