/*
 * Drives one computer player through a rally. On each physics step FixedUpdate measures how far
 * the player is from the bounce point, the pass point and the ball. At difficulty 1 it uses
 * Bounce.toccocpu (0 receive, 1 set, 2 spike) and the static ricevi and sonovicino flags to choose
 * a destination, and moves and animates Male00 toward it. When the player is close enough, a
 * coroutine plays the bump, set or spike: it launches the ball on a computed velocity, hands
 * ricevi to AI1 or to the opposing AIpl and Charge1, and increments toccocpu. Many of these flags
 * are static and shared with the other player classes.
 */
using System;

/// <summary>
/// The computer's other player, AI1's partner and written as AI1 is, with the two swapped in every
/// hand-off. Its body is Male00 and Look3 turns toward its target; its spots mirror AI1's across
/// x 1945.
/// </summary>
[Serializable]
public class AI : UnityEngine.MonoBehaviour
{
	private UnityEngine.Vector3 velocity;

	public int rotationSpeed;

	private UnityEngine.Transform myTransform;

	[NonSerialized]
	public static int powerAI;

	public bool risposta;

	public UnityEngine.GameObject target;

	public UnityEngine.GameObject Male00;

	[NonSerialized]
	public static float distancetiro;

	public float distancepassaggio;

	public bool sonovicino;

	[NonSerialized]
	public static UnityEngine.Vector3 posizionerimbalzo;

	[NonSerialized]
	public static UnityEngine.Vector3 posizionepassaggio;

	[NonSerialized]
	public static bool toccata;

	[NonSerialized]
	public static bool ricevi;

	public UnityEngine.Vector3 lookPos;

	public float distanceball;

	/// <summary>
	/// While true, FixedUpdate neither moves the player nor starts a touch. Each hit coroutine
	/// clears it 0.5 s after launching the ball.
	/// </summary>
	public bool stopanimation;

	public UnityEngine.AudioSource audiobagher;

	public UnityEngine.AudioSource audioalzata;

	public UnityEngine.AudioSource audioschiacciata;

	public UnityEngine.Vector3 attesapallabagher;

	public UnityEngine.Vector3 attesapallaschiacciata;

	/// <summary>
	/// The ball's transform: the launch point of every trajectory, and what distanceball is
	/// measured to.
	/// </summary>
	public UnityEngine.Transform spawnTarget;

	/// <summary>
	/// Aim of the spike; GetTrajectoryVelocitytiro scatters the landing point around its position.
	/// </summary>
	public UnityEngine.Transform obiettivo;

	public float horizontalOffset;

	public float lob;

	public UnityEngine.Vector3 startingVelocity;

	public AI()
	{
		risposta = true;
		lob = 1f;	
	}

	public virtual void Awake() 
	{
		// The static flags outlive any one object, so they are cleared here to keep a new scene
		// from inheriting a rally's state.
		toccata = false;
		ricevi = false;
		posizionerimbalzo = UnityEngine.Vector3.zero;
		posizionepassaggio = UnityEngine.Vector3.zero;
	}

	public virtual void Start()
	{
		// Without a saved "Difficulty" key, the static keeps whatever value it already holds.
		if (UnityEngine.PlayerPrefs.HasKey("Difficulty"))
		{
			Labeldifficulty.difficulty = UnityEngine.PlayerPrefs.GetInt("Difficulty");
		}
		myTransform = transform;
		Male00 = UnityEngine.GameObject.FindGameObjectWithTag("Male00");
		attesapallabagher = new UnityEngine.Vector3(1947, 75, 2157);	
		attesapallaschiacciata = new UnityEngine.Vector3(1947, 75, 2162);
	}

	/// <summary>
	/// Moves toward destinazione on x and z only, leaving height alone. Each axis is lerped by
	/// deltaTime * passo, and Mathf.Lerp clamps that factor to 1, so a large passo snaps the player
	/// straight onto the spot.
	/// </summary>
	private void Avvicina(UnityEngine.Vector3 destinazione, float passo)
	{
		UnityEngine.Vector3 posizione = myTransform.position;
		posizione.x = UnityEngine.Mathf.Lerp(myTransform.position.x, destinazione.x, UnityEngine.Time.deltaTime * passo);
		myTransform.position = posizione;
		posizione = myTransform.position;
		posizione.z = UnityEngine.Mathf.Lerp(myTransform.position.z, destinazione.z, UnityEngine.Time.deltaTime * passo);
		myTransform.position = posizione;
	}

	public virtual void FixedUpdate() 
	{
		// Also called during FixedUpdate, where Time.deltaTime equals fixedDeltaTime, so
		// Avvicina's step size depends on the physics rate.
		distancetiro = UnityEngine.Vector3.Distance(posizionerimbalzo, transform.position);
		distancepassaggio = UnityEngine.Vector3.Distance(posizionepassaggio, transform.position);
		distanceball = UnityEngine.Vector3.Distance(myTransform.position, spawnTarget.position);		
		// Only the player closer to the bounce point than AI1, or as close, takes the ball, since AI1
		// gives way on a tie. The other one keeps its waiting position.
		if (ricevi) 
		{
			if (!(distancetiro > AI1.distancetiro)) 
			{
				sonovicino = true;
			} 
			else 
			{
				sonovicino = false;
			}
		}
		// Below or above difficulty 1 none of this movement runs, though the touch checks further
		// down still do.
		if (Labeldifficulty.difficulty == 1 && !stopanimation) 
		{
			// The setter stands slightly off the pass point rather than exactly on it.
			UnityEngine.Vector3 puntoPassaggio = posizionepassaggio + new UnityEngine.Vector3(-0.3f, 0f, 0.3f);
			if (Bounce.toccocpu == 0 && ricevi && sonovicino) 
			{
				lookPos = posizionerimbalzo - myTransform.position;
				if (!(lookPos.magnitude < 1.2f)) 
				{
					// The run animation slows as the target nears. At 0.75 m the speed is 0.75/1.5
					// = 0.5, and from 1.5 m on it is 1.
					Male00.animation["run"].speed = UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
					Male00.animation.CrossFade("run");
					// Dividing by the distance makes the lerp factor grow as the player closes in.
					// With defenceop 0, at 3 m passo is 1 and the step factor is about 0.02 at 50
					// Hz; at 0.5 m it is 6.
					Avvicina(posizionerimbalzo, (3 + UnityEngine.PlayerPrefs.GetFloat("defenceop"))/lookPos.magnitude);
					risposta = false;
				} 
				else 
				{
					Male00.animation.CrossFade("bump1");
					Avvicina(posizionerimbalzo, (3 + UnityEngine.PlayerPrefs.GetFloat("defenceop"))/lookPos.magnitude);
				}
			}
			if (Bounce.toccocpu == 1 && ricevi) 
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.5f)) 
				{
					Male00.animation["run"].speed = UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
					Male00.animation.CrossFade("run");
					Avvicina(puntoPassaggio, 4/lookPos.magnitude);
				} 
				else 
				{
					Male00.animation.CrossFade("idle");
					Avvicina(puntoPassaggio, 4/lookPos.magnitude);
				}
			}
			if (Bounce.toccocpu == 2 && ricevi) 
			{
				lookPos = posizionepassaggio - myTransform.position;
				if (!(lookPos.magnitude < 1.2f)) 
				{
					// A negative speed plays the run clip backwards while the player heads to the
					// spike spot or a waiting spot.
					Male00.animation["run"].speed = -UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
					Male00.animation.Play("run");
					Avvicina(puntoPassaggio, 4/lookPos.magnitude);
				} 
				else 
				{
					Male00.animation.CrossFade("idle");
					Avvicina(puntoPassaggio, 4/lookPos.magnitude);
				}
			}
			if (Bounce.toccocpu == 1 && !ricevi && !Bounce.pallaservizio) 
			{
				lookPos = attesapallaschiacciata - myTransform.position;
				if (!(lookPos.magnitude < 1.2f)) 
				{
					Male00.animation["run"].speed = -UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
					Male00.animation.Play("run");
					Avvicina(attesapallaschiacciata, 4/lookPos.magnitude);
				} 
				else 
				{
					Male00.animation.CrossFade("idle");
					Avvicina(attesapallaschiacciata, 4/lookPos.magnitude);
				}
			}
			// At touch 0, or after touch 3, the player looks at the ball. When it is not the
			// receiver, it returns to its bump waiting spot, crouching ("idledown") unless
			// Charge1.servizio is set.
			if (Bounce.toccocpu == 0 || Bounce.toccocpu == 3) 
			{
				Look3.target = target;
				if (!ricevi) 
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.2f)) 
					{
						Male00.animation["run"].speed = -UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
						Male00.animation.Play("run");
						Avvicina(attesapallabagher, 3/lookPos.magnitude);
					} 
					else 
					{
						if (Charge1.servizio) 
						{
							Male00.animation.Play("idle");
							Avvicina(attesapallabagher, 3/lookPos.magnitude);
						} 
						else 
						{
							Male00.animation.Play("idledown");
							Avvicina(attesapallabagher, 3/lookPos.magnitude);
						}
					}
				}
				if (ricevi && !sonovicino) 
				{
					lookPos = attesapallabagher - myTransform.position;
					if (!(lookPos.magnitude < 1.2f)) 
					{
						Male00.animation["run"].speed = -UnityEngine.Mathf.Clamp(lookPos.magnitude/1.5f, 0, 1);
						Male00.animation.Play("run");
						Avvicina(attesapallabagher, 3/lookPos.magnitude);
					} else 
					{
						if (Charge1.servizio) 
						{
							Male00.animation.Play("idle");
							Avvicina(attesapallabagher, 3/lookPos.magnitude);
						} 
						else 
						{
							Male00.animation.Play("idledown");
							Avvicina(attesapallabagher, 3/lookPos.magnitude);
						}
					}
				}
			}
		}
		// A bump needs the player within 1.2 of the bounce point and within 1 of the ball, with
		// the ball at or below height 75.1.
		if (!(distancetiro > 1.2f) && !(distanceball > 1)) 
		{
			if (!(spawnTarget.position.y > 75.1f) && ricevi && Bounce.toccocpu == 0 && !toccata && !stopanimation) 
			{
				animbagher();
			}
		}
		if (ricevi && Bounce.toccocpu == 1 && !toccata && !stopanimation) 
		{
			StartCoroutine(animalzata());
		}
		if (ricevi && Bounce.toccocpu == 2 && !toccata && !stopanimation) 
		{
			StartCoroutine(animtiro());
		}
	}

	/// <summary>
	/// Sets stopanimation at once so movement freezes for the whole touch. The coroutine chosen
	/// depends on toccocpu at the moment of the call.
	/// </summary>
	public virtual void animbagher() 
	{
		Look3.target = target;
		stopanimation = true;
		Male00.animation.CrossFade("bump2");
		if (Bounce.toccocpu == 1) 
		{
			StartCoroutine(alzata());
		}
		if (Bounce.toccocpu == 0) 
		{
			StartCoroutine(bagher());
		}
	}

	/// <summary>
	/// toccata is set before the 1 s wait, so the set is attempted once. If the player is then more
	/// than 1.3 from the pass point, no set follows.
	/// </summary>
	public virtual System.Collections.IEnumerator animalzata() 
	{
		Look3.target = target;
		// The next bump waiting spot is randomised to x 1945 to 1949 and z 2155 to 2160, so the
		// player does not return to one fixed point.
		attesapallabagher = new UnityEngine.Vector3(1947 + UnityEngine.Random.Range(-2f, 2f), 75, 2157 + UnityEngine.Random.Range(-2f, 3f));
		toccata = true;
		yield return new UnityEngine.WaitForSeconds(1);
		if (!(distancepassaggio > 1.3f)) 
		{
			stopanimation = true;
			Male00.animation.CrossFade("set");
			yield return new UnityEngine.WaitForSeconds(0.55f);
			StartCoroutine(alzata());
		}
	}

	/// <summary>
	/// The player turns toward the In0 object before the spike. It needs to be within 1.1 of the
	/// pass point after 1 s; 0.5 s into the 1.5x-speed spike clip, the ball is struck.
	/// </summary>
	public virtual System.Collections.IEnumerator animtiro() 
	{
		attesapallabagher = new UnityEngine.Vector3(1947 + UnityEngine.Random.Range(-2f, 2f), 75, 2157 + UnityEngine.Random.Range(-2f, 3f));
		Look3.target = UnityEngine.GameObject.FindGameObjectWithTag("In0");
		toccata = true;
		yield return new UnityEngine.WaitForSeconds(1f);
		if (!(distancepassaggio > 1.1f)) 
		{
			stopanimation = true;
			Male00.animation["spike"].speed = 1.5f;
			Male00.animation.CrossFade("spike");
			yield return new UnityEngine.WaitForSeconds(0.5f);
			StartCoroutine(tiro());
		}
	}

	/// <summary>
	/// The first touch of this side; it also ends the serve state by clearing Bounce.pallaservizio.
	/// </summary>
	public virtual System.Collections.IEnumerator bagher() 
	{
		attesapallabagher = new UnityEngine.Vector3(1947 + UnityEngine.Random.Range(-2f, 2f), 75, 2157 +UnityEngine.Random.Range(-2f, 3f));
		// The ball's velocity is zeroed first so that the computed launch velocity fully replaces
		// the incoming motion.
		target.rigidbody.velocity = UnityEngine.Vector3.zero;
		Effetto1.rotazione = 3;
		startingVelocity = GetTrajectoryVelocitybagher(spawnTarget.position, obiettivo.position, lob, UnityEngine.Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audiobagher.Play();
		// Hand-off: this side is marked as the last hitter. AI1 becomes the only receiver, and the
		// touch count advances.
		Interact.colpita1 = false;
		Interact.colpita0 = true;
		toccata = true;
		AI1.toccata = false;
		AIpl.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		AI1.ricevi = true;
		AIpl.ricevi = false;
		Charge1.ricevi = false;
		Bounce.toccogiocatore = 0;
		Bounce.toccocpu++;
		Bounce.pallaservizio = false;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		stopanimation = false;
	}

	public virtual System.Collections.IEnumerator alzata() 
	{
		target.rigidbody.velocity = UnityEngine.Vector3.zero;
		Effetto1.rotazione = 2;
		startingVelocity = GetTrajectoryVelocityalzata(spawnTarget.position, obiettivo.position, lob, UnityEngine.Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audioalzata.Play();
		Interact.colpita1 = false;
		Interact.colpita0 = true;
		toccata = true;
		AI1.toccata = false;
		AIpl.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		// After a set, AI1 is the one expected to spike.
		AI1.ricevi = true;
		AIpl.ricevi = false;
		Charge1.ricevi = false;
		Bounce.toccogiocatore = 0;
		Bounce.toccocpu++;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		stopanimation = false;
	}

	public virtual System.Collections.IEnumerator tiro() 
	{
		target.rigidbody.velocity = UnityEngine.Vector3.zero;
		Effetto1.rotazione = 1;
		startingVelocity = this.GetTrajectoryVelocitytiro(spawnTarget.position, obiettivo.position, lob, UnityEngine.Physics.gravity);
		target.rigidbody.velocity = startingVelocity;
		audioschiacciata.Play();
		Look3.target = target;
		Interact.colpita1 = false;
		Interact.colpita0 = true;
		toccata = true;
		AI1.toccata = false;
		AIpl.toccata = false;
		Charge1.toccata = false;
		ricevi = false;
		// After a spike, the ball goes over. The opposing AIpl and Charge1 become receivers, and
		// neither player on this side receives.
		AI1.ricevi = false;
		AIpl.ricevi = true;
		Charge1.ricevi = true;
		Bounce.toccogiocatore = 0;
		Bounce.toccocpu ++;
		yield return new UnityEngine.WaitForSeconds(0.5f);
		stopanimation = false;
	}

	/// <summary>
	/// Lands the pass at a fixed point 1.8 s later and publishes that point to AI1. Of the
	/// parameters, only startingPosition is used.
	/// </summary>
	public virtual UnityEngine.Vector3 GetTrajectoryVelocitybagher(object startingPosition, object targetPosition, object lob, object gravity) 
	{
		float passoFisico = UnityEngine.Time.fixedDeltaTime;
		float passiPerSecondo = UnityEngine.Mathf.Ceil(1f / passoFisico);
		float durata = 1.8f;
		UnityEngine.Vector3 destinazione = new UnityEngine.Vector3(1943f, 74f, 2159f);
		// Publishes the landing point so AI1 walks to where the pass will land.
		AI1.posizionepassaggio = destinazione;
		UnityEngine.Vector3 gravita = UnityEngine.Physics.gravity;
		float passi = durata * passiPerSecondo;
		UnityEngine.Vector3 gravitaPerPasso = passoFisico * passoFisico * gravita;
		UnityEngine.Vector3 partenza = (UnityEngine.Vector3)startingPosition;
		// After n steps of length dt, the ball sits at p0 + n·v·dt + g·dt²·n(n+1)/2, and this line
		// solves that for the per-step move. At 50 Hz, n = 1.8 × 50 = 90 steps.
		UnityEngine.Vector3 spostamento = (partenza + ((passi * passi) + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		UnityEngine.Vector3 velocita = spostamento / passoFisico;
		return velocita;
	}

	public virtual UnityEngine.Vector3 GetTrajectoryVelocityalzata(object startingPosition, object targetPosition, object lob, object gravity) 
	{
		float passoFisico = UnityEngine.Time.fixedDeltaTime;
		float passiPerSecondo = UnityEngine.Mathf.Ceil(1f / passoFisico);
		float durata = 1.8f;
		UnityEngine.Vector3 destinazione = new UnityEngine.Vector3(1943f, 74f, 2161f);
		AI1.posizionepassaggio = destinazione;
		UnityEngine.Vector3 gravita = UnityEngine.Physics.gravity;
		float passi = durata * passiPerSecondo;
		UnityEngine.Vector3 gravitaPerPasso = passoFisico * passoFisico * gravita;
		UnityEngine.Vector3 partenza = (UnityEngine.Vector3)startingPosition;
		UnityEngine.Vector3 spostamento = (partenza + ((passi * passi) + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		UnityEngine.Vector3 velocita = spostamento / passoFisico;
		return velocita;
	}

	public virtual UnityEngine.Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity) 
	{
		float passoFisico = UnityEngine.Time.fixedDeltaTime;
		// The flight takes (1.5 − attackop) seconds. For example, attackop 0.5 at 50 Hz gives
		// ceil(1/0.02) = 50 steps, so a higher "attackop" makes the spike faster.
		float passiPerSecondo = UnityEngine.Mathf.Ceil((1.5f - UnityEngine.PlayerPrefs.GetFloat("attackop")) / passoFisico);
		float durata = 1f;
		UnityEngine.Vector3 gravita = UnityEngine.Physics.gravity;
		float passi = durata * passiPerSecondo;
		UnityEngine.Vector3 gravitaPerPasso = passoFisico * passoFisico * gravita;
		// The landing point is obiettivo shifted by a random −4 to 3 on x and −1 to 4 on z. It is
		// handed to Charge1, AIpl and the marker before the velocity is solved.
		float destinazioneX = obiettivo.position.x + UnityEngine.Random.Range(-4f, 3f);
		float destinazioneY = obiettivo.position.y;
		UnityEngine.Vector3 destinazione;
		float destinazioneZ = obiettivo.position.z;
		destinazione = new UnityEngine.Vector3(destinazioneX, destinazioneY, destinazioneZ + UnityEngine.Random.Range(-1f, 4f));
		UnityEngine.Vector3 partenza = (UnityEngine.Vector3)startingPosition;
		Charge1.posizionerimbalzo = destinazione;
		AIpl.posizionerimbalzo = destinazione;
		Blobtiro.posizione = destinazione;
		StartCoroutine(appareblob());
		UnityEngine.Vector3 spostamento = (partenza + ((passi * passi) + passi) * gravitaPerPasso / 2f - destinazione) * -1f / passi;
		UnityEngine.Vector3 velocita = spostamento / passoFisico;
		return velocita;
	}

	/// <summary>
	/// Started from inside the spike's velocity calculation, so the landing marker appears 0.1 s
	/// after the shot.
	/// </summary>
	public virtual System.Collections.IEnumerator appareblob() 
	{
		yield return new UnityEngine.WaitForSeconds(0.1f);
		Blobtiro.alluminato = true;
		toccata = true;
	}
}
