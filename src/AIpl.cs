using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class AIpl : MonoBehaviour
{
	public JoystickCircle moveTouchPad;

	private Vector3 velocity;

	public int rotationSpeed;

	private Transform myTransform;

	[NonSerialized]
	public static int powerAI;

	public bool risposta;

	public GameObject target;

	public GameObject male2;

	public GameObject player1;

	[NonSerialized]
	public static float distancetiro;

	[NonSerialized]
	public static float distancepassaggio;

	public bool sonovicino;

	[NonSerialized]
	public static Vector3 posizionerimbalzo;

	[NonSerialized]
	public static Vector3 posizionepassaggio;

	[NonSerialized]
	public static bool toccata;

	[NonSerialized]
	public static bool ricevi;

	public Vector3 lookPos;

	public float distanceball;

	public bool stopanimation;

	public AudioSource audiobagher;

	public AudioSource audioalzata;

	public AudioSource audioschiacciata;

	public Vector3 attesapallabagher;

	public Vector3 attesapallaschiacciata;

	public GameObject attesapallabagherobject;

	public GameObject attesapallaschiacciataobject;

	public Transform spawnTarget;

	public Transform obiettivo;

	public Transform obiettivotiro;

	public Transform obiettivopassaggio;

	public float horizontalOffset;

	public float lob;

	public Vector3 startingVelocity;

	public AIpl()
	{
		risposta = true;
		lob = 1f;
	}

	/// <summary>
	/// These fields are static, so they keep their values across scene loads. They are reset here,
	/// before any Start or FixedUpdate reads them.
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
		// The stored difficulty overrides the default only if one was saved.
		if (PlayerPrefs.HasKey("Difficulty"))
		{
			Labeldifficulty.difficulty = PlayerPrefs.GetInt("Difficulty");
		}
		myTransform = transform;
		player1 = GameObject.FindGameObjectWithTag("Player1");
		male2 = GameObject.FindGameObjectWithTag("male2");
		// These are the initial waiting spots. FixedUpdate recomputes them on every step from the
		// player's x.
		attesapallabagher = new Vector3(1947f, 75f, 2169f);
		attesapallaschiacciata = new Vector3(1947f, 75f, 2166f);
	}

	public virtual void FixedUpdate()
	{
		bool flag = true;
		// The waiting spots mirror the human player's side. When player1 is at x 1945 or less they
		// sit at x 1947, otherwise at 1943. The marker objects are moved too, so Look2 can aim at
		// them.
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
		// sonovicino is only refreshed while this teammate is the receiver. Otherwise it keeps its
		// last value.
		if (ricevi == flag)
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
		// Only difficulty 1 drives the teammate's movement and animations. At other levels it
		// still plays the ball when the touch conditions below are met.
		if (Labeldifficulty.difficulty == 1 && !stopanimation)
		{
			if (global::Bounce.toccogiocatore == 0 && ricevi == flag && sonovicino == flag)
			{
				lookPos = posizionerimbalzo - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					// The run animation slows as the target nears. At 0.75 units it plays at half
					// speed, and from 1.5 units on it plays at full speed.
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.CrossFade("run");
					// The Lerp fraction is scaled by 1/distance, so each step covers roughly a
					// fixed absolute distance instead of a fixed share of the gap. For example,
					// with dt 0.02, a speed of 3 and a distance of 2, t is 0.03. Once t reaches 1,
					// Lerp clamps it and the teammate snaps onto the target.
					float x = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x, Time.deltaTime * ((float)(3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					Vector3 position = myTransform.position;
					float num = (position.x = x);
					Vector3 vector3 = (myTransform.position = position);
					float z = Mathf.Lerp(myTransform.position.z, posizionerimbalzo.z, Time.deltaTime * ((float)(3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					Vector3 position2 = myTransform.position;
					float num2 = (position2.z = z);
					Vector3 vector4 = (myTransform.position = position2);
					risposta = false;
				}
				else
				{
					male2.animation.CrossFade("bump1");
					float x2 = Mathf.Lerp(myTransform.position.x, posizionerimbalzo.x, Time.deltaTime * ((float)(3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					Vector3 position3 = myTransform.position;
					float num3 = (position3.x = x2);
					Vector3 vector5 = (myTransform.position = position3);
					float z2 = Mathf.Lerp(myTransform.position.z, posizionerimbalzo.z, Time.deltaTime * ((float)(3 + PlayerPrefs.GetFloat("defencepl")) / lookPos.magnitude));
					Vector3 position4 = myTransform.position;
					float num4 = (position4.z = z2);
					Vector3 vector6 = (myTransform.position = position4);
				}
			}
			if (global::Bounce.toccogiocatore == 1 && ricevi == flag)
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.5f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.CrossFade("run");
					// When setting or spiking, the teammate stops 0.3 units short of the pass
					// point on both x and z instead of standing under it.
					float x3 = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position5 = myTransform.position;
					float num5 = (position5.x = x3);
					Vector3 vector7 = (myTransform.position = position5);
					float z3 = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position6 = myTransform.position;
					float num6 = (position6.z = z3);
					Vector3 vector8 = (myTransform.position = position6);
				}
				else
				{
					male2.animation.CrossFade("idle");
					float x4 = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position7 = myTransform.position;
					float num7 = (position7.x = x4);
					Vector3 vector9 = (myTransform.position = position7);
					float z4 = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position8 = myTransform.position;
					float num8 = (position8.z = z4);
					Vector3 vector10 = (myTransform.position = position8);
				}
			}
			if (global::Bounce.toccogiocatore == 2 && ricevi == flag)
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.Play("run");
					float x5 = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position9 = myTransform.position;
					float num9 = (position9.x = x5);
					Vector3 vector11 = (myTransform.position = position9);
					float z5 = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position10 = myTransform.position;
					float num10 = (position10.z = z5);
					Vector3 vector12 = (myTransform.position = position10);
				}
				else
				{
					male2.animation.CrossFade("idle");
					float x6 = Mathf.Lerp(myTransform.position.x, posizionepassaggio.x - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position11 = myTransform.position;
					float num11 = (position11.x = x6);
					Vector3 vector13 = (myTransform.position = position11);
					float z6 = Mathf.Lerp(myTransform.position.z, posizionepassaggio.z - 0.3f, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position12 = myTransform.position;
					float num12 = (position12.z = z6);
					Vector3 vector14 = (myTransform.position = position12);
				}
			}
			if (global::Bounce.toccogiocatore == 1 && !ricevi && !global::Bounce.pallaservizio)
			{
				lookPos = attesapallaschiacciata - myTransform.position;
				if (!(lookPos.magnitude < 1.1f))
				{
					male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
					male2.animation.Play("run");
					Look2.target = attesapallaschiacciataobject;
					float x7 = Mathf.Lerp(myTransform.position.x, attesapallaschiacciata.x, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position13 = myTransform.position;
					float num13 = (position13.x = x7);
					Vector3 vector15 = (myTransform.position = position13);
					float z7 = Mathf.Lerp(myTransform.position.z, attesapallaschiacciata.z, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position14 = myTransform.position;
					float num14 = (position14.z = z7);
					Vector3 vector16 = (myTransform.position = position14);
				}
				else
				{
					male2.animation.CrossFade("idle");
					Look2.target = target;
					float x8 = Mathf.Lerp(myTransform.position.x, attesapallaschiacciata.x, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position15 = myTransform.position;
					float num15 = (position15.x = x8);
					Vector3 vector17 = (myTransform.position = position15);
					float z8 = Mathf.Lerp(myTransform.position.z, attesapallaschiacciata.z, Time.deltaTime * (4f / lookPos.magnitude));
					Vector3 position16 = myTransform.position;
					float num16 = (position16.z = z8);
					Vector3 vector18 = (myTransform.position = position16);
				}
			}
			// Touch counts 0 and 3 both send a non-receiving or out-of-range teammate back to the
			// bump waiting spot.
			if (global::Bounce.toccogiocatore == 0 || global::Bounce.toccogiocatore == 3)
			{
				if (!ricevi)
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.1f))
					{
						male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
						male2.animation.Play("run");
						Look2.target = attesapallabagherobject;
						float x9 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position17 = myTransform.position;
						float num17 = (position17.x = x9);
						Vector3 vector19 = (myTransform.position = position17);
						float z9 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position18 = myTransform.position;
						float num18 = (position18.z = z9);
						Vector3 vector20 = (myTransform.position = position18);
					}
					else if (Charge1.servizio == flag)
					{
						male2.animation.Play("idle");
						Look2.target = target;
						float x10 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position19 = myTransform.position;
						float num19 = (position19.x = x10);
						Vector3 vector21 = (myTransform.position = position19);
						float z10 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position20 = myTransform.position;
						float num20 = (position20.z = z10);
						Vector3 vector22 = (myTransform.position = position20);
					}
					else
					{
						male2.animation.Play("idledown");
						Look2.target = target;
						float x11 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position21 = myTransform.position;
						float num21 = (position21.x = x11);
						Vector3 vector23 = (myTransform.position = position21);
						float z11 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position22 = myTransform.position;
						float num22 = (position22.z = z11);
						Vector3 vector24 = (myTransform.position = position22);
					}
				}
				if (ricevi == flag && !sonovicino)
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.1f))
					{
						male2.animation["run"].speed = Mathf.Clamp(lookPos.magnitude / 1.5f, 0f, 1f);
						male2.animation.Play("run");
						Look2.target = attesapallabagherobject;
						float x12 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position23 = myTransform.position;
						float num23 = (position23.x = x12);
						Vector3 vector25 = (myTransform.position = position23);
						float z12 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position24 = myTransform.position;
						float num24 = (position24.z = z12);
						Vector3 vector26 = (myTransform.position = position24);
					}
					else if (Charge1.servizio == flag)
					{
						male2.animation.Play("idle");
						Look2.target = target;
						float x13 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position25 = myTransform.position;
						float num25 = (position25.x = x13);
						Vector3 vector27 = (myTransform.position = position25);
						float z13 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position26 = myTransform.position;
						float num26 = (position26.z = z13);
						Vector3 vector28 = (myTransform.position = position26);
					}
					else
					{
						male2.animation.Play("idledown");
						Look2.target = target;
						float x14 = Mathf.Lerp(myTransform.position.x, attesapallabagher.x, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position27 = myTransform.position;
						float num27 = (position27.x = x14);
						Vector3 vector29 = (myTransform.position = position27);
						float z14 = Mathf.Lerp(myTransform.position.z, attesapallabagher.z, Time.deltaTime * (3f / lookPos.magnitude));
						Vector3 position28 = myTransform.position;
						float num28 = (position28.z = z14);
						Vector3 vector30 = (myTransform.position = position28);
					}
				}
			}
		}
		// A bump fires only when the teammate is within 1.2 of the landing point and 1 of the
		// ball, and the ball is no higher than 75.1.
		if (!(distancetiro > 1.2f) && !(distanceball > 1f))
		{
			if (!(spawnTarget.position.y > 75.1f) && ricevi == flag && global::Bounce.toccogiocatore == 0 && !toccata && !stopanimation)
			{
				animbagher();
			}
		}
		// toccata is set true as the first statement of each coroutine. That stops the following
		// steps from starting the same coroutine again while it waits.
		if (ricevi == flag && global::Bounce.toccogiocatore == 1 && !toccata && !stopanimation)
		{
			StartCoroutine(animalzata());
		}
		if (ricevi == flag && global::Bounce.toccogiocatore == 2 && !toccata && !stopanimation)
		{
			StartCoroutine(animtiro());
		}
	}

	/// <summary>
	/// stopanimation is raised synchronously here, so the next FixedUpdate neither moves the
	/// teammate nor triggers a second bump.
	/// </summary>
	public virtual void animbagher()
	{
		Look2.target = target;
		stopanimation = true;
		male2.animation.CrossFade("bump2");
		if (global::Bounce.toccogiocatore == 1)
		{
			StartCoroutine(alzata());
		}
		if (global::Bounce.toccogiocatore == 0)
		{
			StartCoroutine(bagher());
		}
	}

	public virtual IEnumerator animalzata()
	{
		Look2.target = target;
		toccata = true;
		yield return new WaitForSeconds(1f);
		// The set only happens if the teammate reached the pass point during the one-second wait.
		// Otherwise no hit follows and toccata stays true.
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
		// This passes the rally on. The player controller becomes the receiver, the opponents'
		// touch count resets, and this side's touch count advances, which moves FixedUpdate to the
		// next phase.
		ricevi = false;
		AI.ricevi = false;
		AI1.ricevi = false;
		Charge1.ricevi = true;
		global::Bounce.toccocpu = 0;
		global::Bounce.toccogiocatore++;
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
		global::Bounce.toccocpu = 0;
		global::Bounce.toccogiocatore++;
		yield return new WaitForSeconds(0.5f);
		stopanimation = false;
	}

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
		// After a spike, both opponents become receivers and the human player does not.
		AI.ricevi = true;
		AI1.ricevi = true;
		Charge1.ricevi = false;
		global::Bounce.toccocpu = 0;
		global::Bounce.toccogiocatore++;
		yield return new WaitForSeconds(0.5f);
		stopanimation = false;
		((Charge1)player1.GetComponent(typeof(Charge1))).enabled = true;
		((FirstPersonControl)player1.GetComponent(typeof(FirstPersonControl))).enabled = true;
	}

	/// <summary>
	/// Solves for the launch velocity under the same step-by-step integration the physics engine
	/// uses. After n fixed steps of length dt, the position is start + n·v·dt + (n²+n)/2·g·dt².
	/// Solving that for v lands the ball on the chosen point after exactly n steps.
	/// </summary>
	public virtual Vector3 GetTrajectoryVelocitybagher(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		// num is the number of physics steps in one second. With a fixedDeltaTime of 0.02 this is
		// 50.
		float num = Mathf.Ceil(1f / fixedDeltaTime);
		// This is the flight time in seconds. With 50 steps per second the ball is airborne for
		// 1.8 × 50 = 90 steps.
		float num2 = 1.8f;
		// The integer overload of Random.Range excludes its upper bound. So the x offset is -1 or
		// 0, and the z offset is always -2.
		Vector3 vector = new Vector3(player1.transform.position.x + (float)UnityEngine.Random.Range(-1, 1), 74f, 2168 + UnityEngine.Random.Range(-2, -1));
		// The landing point is published to the teammate, the player controller and the marker
		// before the velocity is returned, so they can start moving on this same step.
		AI.posizionepassaggio = vector;
		Vector3 gravity2 = Physics.gravity;
		float num3 = num2 * num;
		Vector3 vector2 = fixedDeltaTime * fixedDeltaTime * gravity2;
		Vector3 vector3 = (Vector3)startingPosition;
		Charge1.posizionerimbalzo = vector;
		Blobtiro.posizione = vector;
		StartCoroutine(appareblob());
		// This is v·dt from the integration formula. Dividing by dt in the return turns it into
		// units per second, which is what Rigidbody.velocity expects.
		Vector3 result = (vector3 + (num3 * num3 + num3) * vector2 / 2f - vector) * -1f / num3;
		return result / fixedDeltaTime;
	}

	public virtual Vector3 GetTrajectoryVelocityalzata(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		float num = Mathf.Ceil(1f / fixedDeltaTime);
		float num2 = 1.8f;
		// The float overload of Random.Range includes both bounds. So here the offsets vary
		// continuously: x within ±1, z within [-2, -1].
		Vector3 vector = new Vector3(player1.transform.position.x + UnityEngine.Random.Range(-1f, 1f), 74f, (float)(2166 + UnityEngine.Random.Range(-2f, -1f)));
		AI.posizionepassaggio = vector;
		Vector3 gravity2 = Physics.gravity;
		float num3 = num2 * num;
		Vector3 vector2 = fixedDeltaTime * fixedDeltaTime * gravity2;
		Vector3 vector3 = (Vector3)startingPosition;
		Charge1.posizionerimbalzo = vector;
		Blobtiro.posizione = vector;
		StartCoroutine(appareblob());
		Vector3 result = (vector3 + (num3 * num3 + num3) * vector2 / 2f - vector) * -1f / num3;
		return result / fixedDeltaTime;
	}

	public virtual Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity)
	{
		float fixedDeltaTime = Time.fixedDeltaTime;
		// The flight time shrinks as the "attackpl" preference grows. For example, with attackpl
		// 0.3 and dt 0.02, the result is ceil(1.0 / 0.02) = 50 steps, which is a one-second spike.
		// The preference must stay below 1.3 for the step count to be positive.
		float num = Mathf.Ceil((1.3f - PlayerPrefs.GetFloat("attackpl")) / fixedDeltaTime);
		float num2 = 1f;
		Vector3 gravity2 = Physics.gravity;
		float num3 = num2 * num;
		Vector3 vector = fixedDeltaTime * fixedDeltaTime * gravity2;
		Vector3 position = obiettivo.position;
		// The spike target is shifted away from obiettivo against the joystick: 4 units per unit
		// of x input and 3 per unit of y input. A centered stick aims straight at obiettivo.
		float num4 = position.x + (0f - JoystickCircle.outputXY.x) * 4;
		Vector3 position2 = obiettivo.position;
		Vector3 vector2 = new Vector3(y: position2.y, x: num4, z: position2.z + (0f - JoystickCircle.outputXY.y) * 3);
		Vector3 vector3 = (Vector3)startingPosition;
		// Only the opposing side's landing targets are set here, because after a spike they are
		// the ones who receive.
		AI.posizionerimbalzo = vector2;
		AI1.posizionerimbalzo = vector2;
		Blobtiro.posizione = vector2;
		Vector3 result = (vector3 + (num3 * num3 + num3) * vector / 2f - vector2) * -1f / num3;
		return result / fixedDeltaTime;
	}

	public virtual void Main()
	{
	}
}
