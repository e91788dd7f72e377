/*
 * Drives the human player's touches of the ball. Awake picks serve or rally mode from the scene
 * name. The anim* methods play a touch animation and then start one of four shot coroutines, each
 * of which computes a launch velocity and hands it to colpo; serve1 and serve run the serve. Each
 * velocity method picks a landing point from the joystick and writes it into statics of AIpl, AI,
 * AI1 or Blobtiro so they can move there. Static flags such as toccata, ricevi and
 * Bounce.toccogiocatore carry whose turn it is between these scripts.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Charge1 : MonoBehaviour
{
	public JoystickCircle moveTouchPad;
	private Transform myTransform;

	public int shotforce;
	public int shothigh;
	
	public bool tirato;
	
	public GameObject netcollider;
	
	public GameObject ball;
	public GameObject blobtiro;
	
	public static float distancetiro;
	/// <summary>
	/// Point that FixedUpdate measures distancetiro from; this class only writes it in Awake, where
	/// it is reset to zero.
	/// </summary>
	public static Vector3 posizionerimbalzo;
	private CharacterController character;
	
	public GameObject male1;
	
	/// <summary>
	/// Statics outlive scene loads, so Awake clears these for each new scene; colpo, serve and wait
	/// set toccata back to true.
	/// </summary>
	public static bool toccata;
	public static bool ricevi;
	
	public static Vector3 posizionepassaggio;
	public static bool servizio;
	
	public bool prontoaltirobagher;
	public bool prontoaltiroalzata;
	public bool prontoaltirospike;
	public bool prontoaltirotuffo;
	
	public bool tiroperfetto;
	public bool tiroselezionato;
	
	public bool stopidle;
	public AudioSource audiobagher;
	public AudioSource audioalzata;
	public AudioSource audioschiacciata;
	
	public bool serviziostop;
	
	public Transform spawnTarget;
	public Transform obiettivo;
	public float horizontalOffset;
	public float lob = 1;
	/// <summary>
	/// Last launch velocity handed to the ball, kept so it can be inspected after a shot or serve.
	/// </summary>
	public Vector3 startingVelocity;
	public EnergyBar bar;

	public virtual void Awake (){
		posizionerimbalzo=Vector3.zero;
		posizionepassaggio=Vector3.zero;
		toccata=false;
		ricevi=false;
		
		// In the serve scene the CharacterController starts disabled; wait re-enables it 0.6 s
		// after the serve is struck.
		if(Application.loadedLevelName=="Tennis Single Serve1p"){
			servizio=true;
			character=(CharacterController)GetComponent(typeof(CharacterController));
			character.enabled=false;
		}
		else{
			servizio=false;
			character=(CharacterController)GetComponent(typeof(CharacterController));
			character.enabled=true;
		}
	}
	
	public virtual void Start (){
		tirato=false;
		ricevi=false;
		
		if(Application.loadedLevelName=="Tennis Single Serve1p")
			serviziostop=false;
		else{
			servizio=false;
			serviziostop=true;
		}

		myTransform = transform;
	}
	
	public virtual void animbagher(){
		Look1.target=GameObject.FindGameObjectWithTag("Ball");
		prontoaltirobagher=true;
		// A shot fires only when one is selected and the CharacterController is disabled;
		// otherwise only Look1's target changes.
		if(tiroselezionato==true && !character.enabled){
			stopidle=true;
			male1.animation.CrossFade("bump2");
			// colpo increments toccogiocatore after each shot, so consecutive touches with no
			// reset in between pick bump (0), then set (1), then dive (2). At 3 or more no shot is
			// started.
			if(Bounce.toccogiocatore==1)
				StartCoroutine(alzata());
			else if(Bounce.toccogiocatore==2)
				StartCoroutine(tuffo());
				
			if(Bounce.toccogiocatore==0)
				StartCoroutine(bagher());
		}
	}
	
	public virtual IEnumerator animalzata() {

		Look1.target=GameObject.FindGameObjectWithTag("Ball");
		prontoaltiroalzata=true;
		// The one-second wait lets tiroselezionato be set while the ball approaches, before it is
		// checked.
		yield return new WaitForSeconds(1);
		if(tiroselezionato==true && !character.enabled){
			stopidle=true;
			male1.animation.CrossFade("set");
			// Delays the hit by 0.55 s so the set animation is under way when the ball leaves.
			yield return new WaitForSeconds(0.55f);
			
			
			StartCoroutine(alzata());
		}
		else{
			stopidle=true;
			// With no selection, or with the controller enabled, only the bump1 animation plays
			// and the ball is not touched.
			male1.animation.CrossFade("bump1");
		}
	}
	
	public virtual IEnumerator animtiro() {
			Look1.target=GameObject.FindGameObjectWithTag("In1");
			prontoaltirospike=true;
			yield return new WaitForSeconds(1);
			if(tiroselezionato==true && !character.enabled){
				stopidle=true;
				// The spike animation runs at 1.5x speed, so its contact falls within the 0.5 s
				// wait that follows.
				male1.animation["spike"].speed=1.5f;
				male1.animation.CrossFade("spike");
				yield return new WaitForSeconds(0.5f);
				
				StartCoroutine(tiro());
			}
			else{
				stopidle=true;
				male1.animation.CrossFade("bump1");
			}
	}
	
	public virtual IEnumerator bagher() {
	 		yield return new WaitForSeconds(0.05f);
	 		// Spin 1 and passaggio true: AIpl becomes the receiver.
	 		colpo(GetTrajectoryVelocitybagher(spawnTarget.position, obiettivo.position, lob, Physics.gravity), 1, audiobagher, true);
	 		yield return new WaitForSeconds(0.05f);
	 		
	 		yield return new WaitForSeconds(1f);
	}
	
	public virtual IEnumerator alzata() {
		 	yield return new WaitForSeconds(0.05f);
		 	colpo(GetTrajectoryVelocityalzata(spawnTarget.position, obiettivo.position, lob, Physics.gravity), 1, audioalzata, true);
		 	yield return new WaitForSeconds(0.05f);
		 	
		 	yield return new WaitForSeconds(1f);
	}
	
	public virtual IEnumerator tiro() {
		yield return new WaitForSeconds(0.05f);
		// Spin 4 and passaggio false: the ball goes to AI and AI1.
		colpo(GetTrajectoryVelocitytiro(spawnTarget.position, obiettivo.position, lob, Physics.gravity), 4, audioschiacciata, false);
		yield return new WaitForSeconds(0.05f);
		
		yield return new WaitForSeconds(1f);
	}
	
	public virtual IEnumerator tuffo() {
		yield return new WaitForSeconds(0.05f);
		// A dive reuses the bump sound, but it sends the ball over the net like a spike.
		colpo(GetTrajectoryVelocitytuffo(spawnTarget.position, obiettivo.position, lob, Physics.gravity), 4, audiobagher, false);
		yield return new WaitForSeconds(0.05f);
		
		yield return new WaitForSeconds(1f);
	}

	/// <summary>
	/// One hit, as serve() does it: the ball is stopped and sent off with the shot's velocity. A pass
	/// (bump or set) goes to the teammate AIpl; a spike or a dive goes over the net to AI and AI1.
	/// </summary>
	public virtual void colpo(Vector3 velocity, int rotazione, AudioSource audioshot, bool passaggio) {
		ball.rigidbody.velocity=Vector3.zero;
		Effetto1.rotazione=rotazione;
		startingVelocity=velocity;
		ball.rigidbody.velocity=startingVelocity;
		audioshot.Play();
		
		// Interact.colpita1 and colpita0 are set the same way as in serve.
		Interact.colpita1=true;
		Interact.colpita0=false;
		
		AI.toccata=false;
		AI1.toccata=false;
		AIpl.toccata=false;
		toccata=true;
		
		ricevi=false;
		AIpl.ricevi=passaggio;
		AI.ricevi=!passaggio;
		AI1.ricevi=!passaggio;
		
		Bounce.toccocpu=0;
		// toccocpu is cleared while toccogiocatore counts up, which is what animbagher uses to
		// pick the next touch.
		Bounce.toccogiocatore++;
	}

	/// <summary>
	/// Distance to the bounce, kept each physics step as AIpl and AI1 keep theirs; AIpl reads it to
	/// tell whether it or the player is nearer.
	/// </summary>
	public virtual void FixedUpdate(){
		distancetiro=Vector3.Distance(posizionerimbalzo, transform.position);
	}


	public virtual IEnumerator serve1(){
		serviziostop=true;
		male1.animation.Stop();
		
		male1.animation["servehigh1"].speed=0.6f;
		male1.animation.Play("servehigh1");
		
		// Gravity is switched on so the tossed ball rises and falls before serve strikes it.
		ball.rigidbody.useGravity=true;
		
		// Toss at 6 units/s upward. With gravity of -9.81, after the 0.9 s wait it is falling at
		// about 2.8 units/s when serve runs.
		ball.rigidbody.velocity=new Vector3(0,6,0);
		
		yield return new WaitForSeconds(0.9f);
		StartCoroutine(serve());
	}

	public virtual IEnumerator serve(){
		Bounce.pallaservizio=true;
		tirato=true;

		male1.animation.Stop();
		male1.animation.Play("servehigh2");
		
		yield return new WaitForSeconds(0.1f);
		// The toss velocity is cleared so that only the computed serve velocity moves the ball.
		ball.rigidbody.velocity=Vector3.zero;
		
		Effetto1.rotazione=4;
		
		startingVelocity = GetTrajectoryVelocityservizio(spawnTarget.position, obiettivo.position, lob, Physics.gravity);
		ball.rigidbody.velocity=startingVelocity;
		
		
		audioschiacciata.Play();

		GameObject.FindGameObjectWithTag("MainCamera").animation["movecenter"].speed=0.8f;
		GameObject.FindGameObjectWithTag("MainCamera").animation.Play("movecenter");

		Interact.colpita1=true;
		Interact.colpita0=false;
		
		servizio=false;
		
		AI.toccata=false;
		AI1.toccata=false;
		AIpl.toccata=false;
		toccata=true;
		
		AIpl.ricevi=false;
		AI.ricevi=true;
		AI1.ricevi=true;
		
		// Reset then increment leaves toccogiocatore at 1 after a serve, whatever it held before.
		Bounce.toccogiocatore=0;
		Bounce.toccocpu=0;
		Bounce.toccogiocatore++;
		
		StartCoroutine(wait());
	}

	public virtual IEnumerator wait(){
		yield return new WaitForSeconds(0.6f);
		character.enabled=true;
		tirato=false;
		toccata=true;
	}

	public virtual Vector3 GetTrajectoryVelocitybagher( System.Object startingPosition,  System.Object targetPosition,  System.Object lob,  System.Object gravity) {
		float timeStep = Time.fixedDeltaTime;
		// Physics steps per second, rounded up; with a 0.02 s fixed step this is 50.
		float stepsNeeded = Mathf.Ceil(1 / timeStep);
		
		float secondsInAir=1.8f;
		
			
		// Lands 2 units opposite the joystick's x from Player2's current x, at fixed height 74 and
		// depth 2166.
		Vector3 impact=new Vector3(GameObject.FindWithTag("Player2").transform.position.x+(-(JoystickCircle.outputXY.x*2)), 74, 2166);
		
		AIpl.posizionepassaggio = impact ;
		
		Vector3 gravity1 = Physics.gravity;
		// Flight length in physics steps: 1.8 × 50 = 90 with a 0.02 s step.
		float Tt = secondsInAir * stepsNeeded;
		Vector3 gTt2 = timeStep * timeStep * gravity1;
		Vector3 startPos = ( Vector3 ) startingPosition;
		AIpl.posizionerimbalzo = impact;
		Blobtiro.posizione = impact;
			
		// Closed form of n steps that add g·dt to velocity and then velocity·dt to position: p(n)
		// = p0 + n·v·dt + n(n+1)/2·g·dt². Solved for v·dt it gives (impact − p0 −
		// n(n+1)/2·g·dt²)/n. The ball reaches impact after Tt steps if nothing else acts on it.
		Vector3 result = (startPos + ( Tt * Tt + Tt ) * gTt2 / 2 - impact) * -1 / Tt;
		// Converts the per-step displacement into a velocity in units per second.
		result /= timeStep;
		return result;
	}

	public virtual Vector3 GetTrajectoryVelocityalzata( System.Object startingPosition,  System.Object targetPosition,  System.Object lob,  System.Object gravity) {
		float timeStep = Time.fixedDeltaTime;
		float stepsNeeded = Mathf.Ceil(1 / timeStep);
		
		float secondsInAir=1.8f;
		
			
		// Same as the bump except the landing depth, 2164 instead of 2166.
		Vector3 impact=new Vector3(GameObject.FindWithTag("Player2").transform.position.x+(-(JoystickCircle.outputXY.x*2)), 74, 2164);
		
		
		AIpl.posizionepassaggio = impact ;
		
		Vector3 gravity1 = Physics.gravity;
		float Tt = secondsInAir * stepsNeeded;
		Vector3 gTt2 = timeStep * timeStep * gravity1;
		Vector3 startPos = ( Vector3 ) startingPosition;
		AIpl.posizionerimbalzo = impact;
		Blobtiro.posizione = impact;
			
		Vector3 result = (startPos + ( Tt * Tt + Tt ) * gTt2 / 2 - impact) * -1 / Tt;
		result /= timeStep;
		return result;
	}
	
	public virtual Vector3 GetTrajectoryVelocitytiro( System.Object startingPosition,  System.Object targetPosition,  System.Object lob,  System.Object gravity) {
		float timeStep = Time.fixedDeltaTime;
		// A larger attackpl shortens the flight. At 0.3 with a 0.02 s step, (1.3 − 0.3)/0.02 gives
		// 50 steps, one second. Flight time stays positive only while attackpl is below 1.3.
		float stepsNeeded = Mathf.Ceil((1.3f-PlayerPrefs.GetFloat("attackpl")) / timeStep);
		
		float secondsInAir=1f;
		Vector3 Gravity = Physics.gravity;
		float Tt = secondsInAir * stepsNeeded;
		Vector3 gTt2 = timeStep * timeStep * Gravity;
		
		// Landing spot on the far side, steered by both joystick axes. For example, x input 0.5
		// and y input 0 give (1943, 74, 2159).
		Vector3 impact=new Vector3(1945+(-(JoystickCircle.outputXY.x*4)), 74, 2159+(-(JoystickCircle.outputXY.y*3)));
		
		Vector3 startPos = ( Vector3 ) startingPosition;
		
		AI.posizionerimbalzo=impact;
		AI1.posizionerimbalzo=impact;
		
		Blobtiro.posizione=impact;
		
		Vector3 result = (startPos + ( Tt * Tt + Tt ) * gTt2 / 2 - impact) * -1 / Tt;
		
		result /= timeStep;
		return result;
	}
	
	public virtual Vector3 GetTrajectoryVelocitytuffo( System.Object startingPosition,  System.Object targetPosition,  System.Object lob,  System.Object gravity) {
		float timeStep = Time.fixedDeltaTime;
		float stepsNeeded = Mathf.Ceil(1 / timeStep);
		
		float secondsInAir=1.9f;
		
		Vector3 Gravity = Physics.gravity;
		float Tt = secondsInAir * stepsNeeded;
		Vector3 gTt2 = timeStep * timeStep * Gravity;
		
		// A dive is not steered; it lands within one unit of (1945, 74, 2159) on each axis.
		Vector3 impact=new Vector3(1945+(UnityEngine.Random.Range(-1f,1f)), 74, 2159+(UnityEngine.Random.Range(-1f,1f)));
		
		AI.posizionerimbalzo = Vector3.zero;
		AI1.posizionerimbalzo = Vector3.zero;
		
		AI.posizionerimbalzo = impact;
		AI1.posizionerimbalzo = impact;
		
		Blobtiro.posizione=impact;
		
		Vector3 startPos = ( Vector3 ) startingPosition;
		
		Vector3 result = (startPos + ( Tt * Tt + Tt ) * gTt2 / 2 - impact) * -1 / Tt;
		
		result /= timeStep;
		return result;
	}
	
	
	public virtual Vector3 GetTrajectoryVelocityservizio( System.Object startingPosition,  System.Object targetPosition,  System.Object lob,  System.Object gravity) {
		float timeStep = Time.fixedDeltaTime;
		float stepsNeeded = Mathf.Ceil(1 / timeStep);
		
		float secondsInAir=1.3f;
		
		Vector3 Gravity = Physics.gravity;
		float Tt = secondsInAir * stepsNeeded;
		Vector3 gTt2 = timeStep * timeStep * Gravity;
		
		// Serve landing is steered less in depth than a spike (1 unit per input unit instead of
		// 3). Blobtiro's marker is not moved here.
		Vector3 impact=new Vector3(1945+(-(JoystickCircle.outputXY.x*3)), 74, 2157+(-(JoystickCircle.outputXY.y*1)));
		

		AI.posizionerimbalzo=impact;
		AI1.posizionerimbalzo=impact;
		
		Vector3 startPos = ( Vector3 ) startingPosition;
		
		Vector3 result = (startPos + ( Tt * Tt + Tt ) * gTt2 / 2 - impact) * -1 / Tt;
		
		result /= timeStep;
		return result;
	}

	public virtual void Main() {}
}
