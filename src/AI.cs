using UnityEngine;

/// <summary>
/// The computer's other player beside AI1. AI1 gives the ball to whichever of the two is nearer the
/// bounce, so this one measures its own distance to it each physics step.
/// </summary>
public class AI : MonoBehaviour {

	public static float distancetiro;
	public static Vector3 posizionerimbalzo;
	public static Vector3 posizionepassaggio;
	public static bool toccata;
	public static bool ricevi;

	/// <summary>
	/// The shared static state is reset at scene load, as AI1 does, because static fields outlive
	/// the previous match.
	/// </summary>
	public void Awake () {
		toccata = false;
		ricevi = false;
		posizionerimbalzo = Vector3.zero;
		posizionepassaggio = Vector3.zero;
	}

	public void FixedUpdate () {
		distancetiro = Vector3.Distance(posizionerimbalzo, transform.position);
	}

}
