/*
 * Drives a computer-controlled teammate of the human player. Each physics step it does three
 * things: it places two waiting points according to where player1 stands; it moves the male2 model
 * toward the landing point, the pass point or a waiting point, depending on the shared counter
 * Bounce.toccogiocatore and the ricevi flag; and it starts a touch once close enough. A touch is a
 * chain of coroutines. animbagher, animalzata or animtiro plays a clip and waits, then bagher,
 * alzata or tiro sets the ball's velocity from a GetTrajectoryVelocity method and rewrites static
 * flags on AI, AI1, Charge1, Bounce and Interact to hand the ball on. The static fields are shared
 * with those scripts. stopanimation and toccata keep FixedUpdate from starting a second touch
 * while one is under way.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class AIpl : MonoBehaviour
{
	public JoystickCircle moveTouchPad;

	private Vector3 velocity;

	public int rotationSpeed;

	/// <summary>
	/// Cached in Start; FixedUpdate reads it on every step, so Start must have run first.
	/// </summary>
	private Transform myTransform;

	[NonSerialized]
	public static int powerAI;

	public bool risposta;

	public GameObject target;

	public GameObject male2;

	public GameObject player1;

	/// <summary>
	/// Distance from this AI to posizionerimbalzo, recomputed each physics step and compared with
	/// Charge1.distancetiro to set sonovicino.
	/// </summary>
	[NonSerialized]
	public static float distancetiro;

	/// <summary>
	/// Distance to posizionepassaggio; animalzata and animtiro read it after their one-second wait
	/// to decide whether the touch goes ahead, with limits of 1.3 and 1.1.
	/// </summary>
	[NonSerialized]
	public static float distancepassaggio;

	/// <summary>
	/// True when this AI was nearer posizionerimbalzo than Charge1.distancetiro on the last step
	/// with ricevi set; it keeps its old value while ricevi is false.
	/// </summary>
	public bool sonovicino;

	/// <summary>
	/// Static so other scripts can write the point; Awake zeroes it and posizionepassaggio.
	/// </summary>
	[NonSerialized]
	public static Vector3 posizionerimbalzo;

	[NonSerialized]
	public static Vector3 posizionepassaggio;

	/// <summary>
	/// Set as soon as a touch starts, which stops FixedUpdate from starting the same touch again on
	/// the following steps.
	/// </summary>
	[NonSerialized]
	public static bool toccata;

	/// <summary>
	/// When set, this AI heads for the ball; when clear it goes back to a waiting point. bagher,
	/// alzata and tiro all clear it.
	/// </summary>
	[NonSerialized]
	public static bool ricevi;

	public Vector3 lookPos;

	/// <summary>
	/// Distance to spawnTarget; a bagher needs it to be at most 1.
	/// </summary>
	public float distanceball;

	/// <summary>
	/// Set while a touch runs; it suspends all movement in FixedUpdate and blocks new touches, and
	/// is cleared 0.5 s after the ball is hit.
	/// </summary>
	public bool stopanimation;

	public AudioSource audiobagher;

	public AudioSource audioalzata;

	public AudioSource audioschiacciata;

	/// <summary>
	/// Waiting points, moved by FixedUpdate to x 1947 or 1943 depending on which side of x 1945
	/// player1 stands.
	/// </summary>
	public Vector3 attesapallabagher;

	public Vector3 attesapallaschiacciata;

	/// <summary>
	/// Scene objects kept at the same spots as the waiting points so that Look2.target can point at
	/// them.
	/// </summary>
	public GameObject attesapallabagherobject;

	public GameObject attesapallaschiacciataobject;

	/// <summary>
	/// Start of every trajectory and the reference for distanceball; its y must be at most 75.1 for
	/// a bagher.
	/// </summary>
	public Transform spawnTarget;

	/// <summary>
	/// Only GetTrajectoryVelocitytiro reads it, as the aim point before the joystick offset.
	/// </summary>
	public Transform obiettivo;

	public Transform obiettivotiro;

	public Transform obiettivopassaggio;

	public float horizontalOffset;

	public float lob;

	/// <summary>
	/// Last velocity given to target's rigidbody by bagher, alzata or tiro.
	/// </summary>
	public Vector3 startingVelocity;

	public AIpl()
	{
		risposta = true;
		lob = 1f;
	}

	/// <summary>
	/// Static fields outlive a scene reload, so Awake clears them before any FixedUpdate reads
	/// them.
	/// </summary>
	public virtual void Awake()
	{
		toccata = false;
		ricevi = false;
		posizionerimbalzo = Vector3.zero;
		posizionepassaggio = Vector3.zero;
	}

	public virtual void Start()
	{
		// With no saved Difficulty key, Labeldifficulty.difficulty keeps its current value; only 1
		// turns on the movement block in FixedUpdate.
		if (PlayerPrefs.HasKey("Difficulty"))
		{
			Labeldifficulty.difficulty = PlayerPrefs.GetInt("Difficulty");
		}
		myTransform = transform;
		// Both tags must exist in the scene, because FixedUpdate and the touches dereference
		// player1 and male2.
		player1 = GameObject.FindGameObjectWithTag("Player1");
		male2 = GameObject.FindGameObjectWithTag("male2");
		// Matches the x <= 1945 layout that FixedUpdate sets.
		attesapallabagher = new Vector3(1947f, 75f, 2169f);
		attesapallaschiacciata = new Vector3(1947f, 75f, 2166f);
	}

	public virtual void FixedUpdate()
	{
		if (player1.transform.position.x <= 1945f)
		{
			attesapallabagher = new Vector3(1947f, 75f, 2169f);
			attesapallaschiacciata = new Vector3(1947f, 75f, 2166f);
			attesapallabagherobject.transform.position = new Vector3(1947f, 75f, 2169f);
			attesapallaschiacciataobject.transform.position = new Vector3(1947f, 75f, 2166f);
		}
		else
		{
			attesapallabagher = new Vector3(1943f, 75f, 2169f);
			attesapallaschiacciata = new Vector3(1943f, 75f, 2166f);
			attesapallabagherobject.transform.position = new Vector3(1943f, 75f, 2169f);
			attesapallaschiacciataobject.transform.position = new Vector3(1943f, 75f, 2166f);
		}
		distancetiro = Vector3.Distance(posizionerimbalzo, transform.position);
		distancepassaggio = Vector3.Distance(posizionepassaggio, transform.position);
		distanceball = Vector3.Distance(myTransform.position, spawnTarget.position);
		// sonovicino changes only while ricevi is set; for example distancetiro 2 against
		// Charge1.distancetiro 3 makes it true, and 3 against 3 makes it false.
		if (ricevi)
		{
			if (!(distancetiro >= Charge1.distancetiro))
			{
				sonovicino = true;
			}
			else
			{
				sonovicino = false;
			}
		}
		// Movement runs only on difficulty 1 and never during a touch; the touch triggers at the
		// end run on every difficulty.
		if (Labeldifficulty.difficulty == 1 && !stopanimation)
		{
			// First touch on this side when this AI is the nearer one: it chases
			// posizionerimbalzo.
			if (Bounce.toccogiocatore == 0 && ricevi && sonovicino)
			{
				lookPos = posizionerimbalzo - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					// Run clip speed is distance/1.5 clamped to 1, so at 0.75 units away it plays
					// at half speed.
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.CrossFade("run");
					Vector3 position = myTransform.position;
					// The Lerp factor is deltaTime times k over the distance, so each step covers
					// about k times deltaTime whatever the gap. With defencepl 1, k is 4; at 2
					// units and a step of 0.02 the factor is 0.04, moving about 0.08 units, or 4
					// units a second. x and z are eased separately.
					position.x = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x, Time.deltaTime * ((3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionerimbalzo.z, Time.deltaTime * ((3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					myTransform.position = position;
					risposta = false;
				}
				else
				{
					// Within 1.1 units it keeps closing at the same rate but plays bump1 instead
					// of run.
					male2.animation.CrossFade("bump1");
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x, Time.deltaTime * ((3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionerimbalzo.z, Time.deltaTime * ((3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					myTransform.position = position;
				}
			}
			// Second touch: moves to 0.3 short of posizionepassaggio on x and z with a fixed k of
			// 4, switching to idle within 1.5 units.
			if (Bounce.toccogiocatore == 1 && ricevi)
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.5f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.CrossFade("run");
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
				else
				{
					male2.animation.CrossFade("idle");
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
			}
			// Third touch: same target and rate as the second, but Play restarts run rather than
			// cross-fading, and the idle radius is 1.1.
			if (Bounce.toccogiocatore == 2 && ricevi)
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.Play("run");
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
				else
				{
					male2.animation.CrossFade("idle");
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
			}
			// While ricevi is clear and Bounce.pallaservizio is false, it waits at
			// attesapallaschiacciata. It looks at that marker while moving and at target once
			// there.
			if (Bounce.toccogiocatore == 1 && !ricevi && !Bounce.pallaservizio)
			{
				lookPos = attesapallaschiacciata - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.Play("run");
					Look2.target = attesapallaschiacciataobject;
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, attesapallaschiacciata.x, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, attesapallaschiacciata.z, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
				else
				{
					male2.animation.CrossFade("idle");
					Look2.target = target;
					Vector3 position = myTransform.position;
					position.x = Mathf.Lerp(myTransform.position.x, attesapallaschiacciata.x, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
					position = myTransform.position;
					position.z = Mathf.Lerp(myTransform.position.z, attesapallaschiacciata.z, Time.deltaTime * (4f / lookPos.magnitude));
					myTransform.position = position;
				}
			}
			// At counter 0 or 3, an AI that is not receiving, or is farther away than
			// Charge1.distancetiro, returns to attesapallabagher.
			if (Bounce.toccogiocatore == 0 || Bounce.toccogiocatore == 3)
			{
				if (!ricevi)
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.1f))
					{
						male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
						male2.animation.Play("run");
						Look2.target = attesapallabagherobject;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
					else if (Charge1.servizio)
					{
						// Once in place it plays idle while Charge1.servizio is set and idledown
						// otherwise.
						male2.animation.Play("idle");
						Look2.target = target;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
					else
					{
						male2.animation.Play("idledown");
						Look2.target = target;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
				}
				// ricevi is set but sonovicino is false, so this AI holds the waiting point
				// instead of chasing posizionerimbalzo.
				if (ricevi && !sonovicino)
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.1f))
					{
						male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
						male2.animation.Play("run");
						Look2.target = attesapallabagherobject;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
					else if (Charge1.servizio)
					{
						male2.animation.Play("idle");
						Look2.target = target;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
					else
					{
						male2.animation.Play("idledown");
						Look2.target = target;
						Vector3 position = myTransform.position;
						position.x = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
						position = myTransform.position;
						position.z = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						myTransform.position = position;
					}
				}
			}
		}
		// A bagher needs distancetiro at most 1.2, distanceball at most 1 and spawnTarget no
		// higher than 75.1, plus the flag checks below.
		if (!(distancetiro > 1.2f) && !(distanceball > 1f))
		{
			if (!(spawnTarget.position.y > 75.1f) && ricevi && Bounce.toccogiocatore == 0 && !toccata && !stopanimation)
			{
				animbagher();
			}
		}
		// Set and spike start with no distance check here. Their coroutines test distancepassaggio
		// after one second, and setting toccata at once keeps this from firing on the next step.
		if (ricevi && Bounce.toccogiocatore == 1 && !toccata && !stopanimation)
		{
			StartCoroutine(animalzata());
		}
		if (ricevi && Bounce.toccogiocatore == 2 && !toccata && !stopanimation)
		{
			StartCoroutine(animtiro());
		}
	}

	/// <summary>
	/// Freezes movement through stopanimation and hits at once, with no wait; which hit runs
	/// depends on the counter at call time, and from FixedUpdate it is always 0, so bagher.
	/// </summary>
	public virtual void animbagher()
	{
		Look2.target = target;
		stopanimation = true;
		male2.animation.CrossFade("bump2");
		if (Bounce.toccogiocatore == 1)
		{
			StartCoroutine(alzata());
		}
		if (Bounce.toccogiocatore == 0)
		{
			StartCoroutine(bagher());
		}
	}

	public virtual IEnumerator animalzata()
	{
		Look2.target = target;
		toccata = true;
		// If distancepassaggio is still above 1.3 after the wait, nothing more happens: toccata
		// stays set and the ball is not hit.
		yield return new WaitForSeconds(1f);
		if (!(distancepassaggio > 1.3f))
		{
			stopanimation = true;
			male2.animation.CrossFade("set");
			yield return new WaitForSeconds(0.55f);
			StartCoroutine(alzata());
		}
	}

	/// <summary>
	/// The human player's controls are turned off for the length of the spike. tiro turns them back
	/// on after its 0.5-second wait, or they come back at once when the teammate missed the pass point.
	/// </summary>
	public virtual IEnumerator animtiro()
	{
		((Charge1)player1.GetComponent(typeof(Charge1))).enabled = false;
		((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled = false;
		// During the run-up Look2 turns to the object tagged In1.
		Look2.target = GameObject.FindGameObjectWithTag("In1");
		toccata = true;
		yield return new WaitForSeconds(1f);
		if (!(distancepassaggio > 1.1f))
		{
			stopanimation = true;
			male2.animation["spike"].speed = 1.5f;
			male2.animation.CrossFade("spike");
			yield return new WaitForSeconds(0.5f);
			StartCoroutine(tiro());
		}
		else
		{
			((Charge1)player1.GetComponent(typeof(Charge1))).enabled = true;
			((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled = true;
		}
	}

	/// <summary>
	/// Launches the ball from spawnTarget toward a point near player1 and passes the next touch to
	/// Charge1. ricevi moves to Charge1, toccocpu restarts at 0 and toccogiocatore goes up by one.
	/// </summary>
	public virtual IEnumerator bagher()
	{
		target.rigidbody.velocity = Vector3.zero;
		Effetto1.rotazione = 1;
		startingVelocity = GetTrajectoryVelocitybagher(spawnTarget.position, obiettivo.position, lob, Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audiobagher.Play();
		Interact.colpita1 = true;
		Interact.colpita0 = false;
		toccata = true;
		AI.toccata = false;
		AI1.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		AI.ricevi = false;
		AI1.ricevi = false;
		Charge1.ricevi = true;
		Bounce.toccocpu = 0;
		Bounce.toccogiocatore++;
		// Movement stays frozen for 0.5 s after the hit.
		yield return new WaitForSeconds(0.5f);
		stopanimation = false;
	}

	public virtual IEnumerator alzata()
	{
		target.rigidbody.velocity = Vector3.zero;
		Effetto1.rotazione = 1;
		startingVelocity = GetTrajectoryVelocityalzata(spawnTarget.position, obiettivo.position, lob, Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audioalzata.Play();
		Interact.colpita1 = true;
		Interact.colpita0 = false;
		toccata = true;
		AI.toccata = false;
		AI1.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		AI.ricevi = false;
		AI1.ricevi = false;
		Charge1.ricevi = true;
		Bounce.toccocpu = 0;
		Bounce.toccogiocatore++;
		yield return new WaitForSeconds(0.5f);
		stopanimation = false;
	}

	/// <summary>
	/// Sends the ball so that AI and AI1 receive next and Charge1 does not; player1's controls come
	/// back after 0.5 s.
	/// </summary>
	public virtual IEnumerator tiro()
	{
		target.rigidbody.velocity = Vector3.zero;
		Effetto1.rotazione = 4;
		startingVelocity = GetTrajectoryVelocitytiro(spawnTarget.position, obiettivo.position, lob, Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audioschiacciata.Play();
		Look2.target = target;
		Interact.colpita1 = true;
		Interact.colpita0 = false;
		toccata = true;
		AI.toccata = false;
		AI1.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		AI.ricevi = true;
		AI1.ricevi = true;
		Charge1.ricevi = false;
		Bounce.toccocpu = 0;
		Bounce.toccogiocatore++;
		yield return new WaitForSeconds(0.5f);
		stopanimation = false;
		((Charge1)player1.GetComponent(typeof(Charge1))).enabled = true;
		((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled = true;
	}

	/// <summary>
	/// Solves for the launch velocity that reaches destinazione after exactly passi physics steps.
	/// If velocity gains g·dt before position gains v·dt on each step, n steps move the ball n·v·dt
	/// plus (n²+n)/2·g·dt². Hence v = (destination − start − (n²+n)/2·g·dt²)/(n·dt).
	/// </summary>
	public virtual Vector3 GetTrajectoryVelocitybagher(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		// passiPerSecondo is the number of physics steps in one second. With a fixedDeltaTime of
		// 0.02 this is 50.
		float passiPerSecondo = Mathf.Ceil(1f / fixedDeltaTime);
		float durata = 1.8f;
		// Integer Random.Range excludes its max, so x is shifted by -1 or 0 and z is always 2166;
		// y is fixed at 74.
		Vector3 destinazione = new Vector3(player1.transform.position.x + UnityEngine.Random.Range(-1, 1), 74f, 2168 + UnityEngine.Random.Range(-2, -1));
		AI.posizionepassaggio = destinazione;
		Vector3 gravita = Physics.gravity;
		// With dt 0.02, durata 1.8 gives 90 steps. (90²+90)/2 = 4095, times 0.0004, times a
		// gravity of -9.81 gives a drop of about 16.07. A destination level with the start
		// therefore needs an upward speed of 16.07/90/0.02, about 8.93.
		float passi = durata * passiPerSecondo;
		Vector3 gravitaPerPasso = fixedDeltaTime * fixedDeltaTime * gravita;
		Vector3 partenza = (Vector3)startingPosition;
		// The landing point also goes to Charge1 and Blobtiro, and appareblob is started.
		Charge1.posizionerimbalzo = destinazione;
		Blobtiro.posizione = destinazione;
		StartCoroutine(appareblob());
		Vector3 spostamento = (partenza + (passi * passi + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		return spostamento / fixedDeltaTime;
	}

	/// <summary>
	/// Same solve as the bagher version, but with float random offsets.
	/// </summary>
	public virtual Vector3 GetTrajectoryVelocityalzata(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		float passiPerSecondo = Mathf.Ceil(1f / fixedDeltaTime);
		float durata = 1.8f;
		// Float Random.Range includes both ends: x offset anywhere in [-1, 1], z in [2164, 2165].
		Vector3 destinazione = new Vector3(player1.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 74f, 2166 + UnityEngine.Random.Range(-2f, -1f));
		AI.posizionepassaggio = destinazione;
		Vector3 gravita = Physics.gravity;
		float passi = durata * passiPerSecondo;
		Vector3 gravitaPerPasso = fixedDeltaTime * fixedDeltaTime * gravita;
		Vector3 partenza = (Vector3)startingPosition;
		Charge1.posizionerimbalzo = destinazione;
		Blobtiro.posizione = destinazione;
		StartCoroutine(appareblob());
		Vector3 spostamento = (partenza + (passi * passi + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		return spostamento / fixedDeltaTime;
	}

	public virtual Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		// Here the step count depends on attackpl: (1.3 − attackpl)/dt rounded up, with durata 1.
		// attackpl 0.3 gives about 50 steps, one second of flight, and a larger attackpl gives a
		// shorter, faster shot.
		float passiPerSecondo = Mathf.Ceil((1.3f - PlayerPrefs.GetFloat("attackpl")) / fixedDeltaTime);
		float durata = 1f;
		Vector3 gravita = Physics.gravity;
		float passi = durata * passiPerSecondo;
		Vector3 gravitaPerPasso = fixedDeltaTime * fixedDeltaTime * gravita;
		// Joystick output shifts the aim from obiettivo: outputXY (0.5, -1) moves x by -2 and z by
		// +3.
		float destinazioneX = obiettivo.position.x - JoystickCircle.outputXY.x * 4;
		Vector3 destinazione = new Vector3(destinazioneX, obiettivo.position.y, obiettivo.position.z - JoystickCircle.outputXY.y * 3);
		Vector3 partenza = (Vector3)startingPosition;
		// The aim point goes to AI, AI1 and Blobtiro.
		AI.posizionerimbalzo = destinazione;
		AI1.posizionerimbalzo = destinazione;
		Blobtiro.posizione = destinazione;
		Vector3 spostamento = (partenza + (passi * passi + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		return spostamento / fixedDeltaTime;
	}

	public virtual void Main()
	{
	}
}
