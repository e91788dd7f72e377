/*
 * Plays a queued intro camera sequence with its audio, then hands control to the game. The static
 * stopfilm flag keeps its value while the app runs. Once Stop has finished, later Starts skip the
 * intro, enable Pause, play the crowd sound and remove this script. Stop starts when the clips end
 * or when the mouse button is released.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Cameramotion : MonoBehaviour {

	public AudioSource intromovie;
	public AudioSource crowd;
	[System.NonSerialized]
	public static bool stopfilm;
	public GameObject gamecontroller;
	public GameObject iconastop;

	public void Start () {
		animation["camera1"].speed=1;
		animation["camera2"].speed=1.3f;
		animation["camera3"].speed=1.4f;
		animation["camera4"].speed=2;
		if(!stopfilm){
			gamecontroller.active=false;
			iconastop.active=false;
			intromovie.Play();
			animation.Play("camera2");
			animation.PlayQueued("camera1");
			animation.PlayQueued("camera3");
			animation.PlayQueued("camera4");	
		}else{
			(GameObject.FindGameObjectWithTag("Pause").GetComponent(typeof(Pause)) as Pause).enabled=true;
			crowd.Play ();
			Destroy(this);
		}
	}

	public void Update () {
		// Stop starts once: it turns this script off, and its fade runs on until Destroy.
		if(!animation.isPlaying)
			this.StartCoroutine(Stop());
		else if(Input.GetMouseButtonUp(0))
			this.StartCoroutine(Stop());
	}

	public  IEnumerator Stop () {
		enabled=false;
		gamecontroller.active=true;
		iconastop.active=true;
		(GameObject.FindGameObjectWithTag("Pause").GetComponent(typeof(Pause)) as Pause).enabled=true;
		Joystick1.pressed=false;
		animation.Stop();
		// Lerp moves the volume only part of the way toward 0 each frame and never reaches it, so
		// the loop stops at the 0.1 threshold instead.
		while(intromovie.volume > 0.1f){
			intromovie.audio.volume = Mathf.Lerp(intromovie.volume,0, 1.5f * Time.deltaTime);
			yield return null;
		}
		stopfilm=true;
		intromovie.Stop();
		crowd.Play();
		Destroy(this);
	}

	public void Main () {
	}
}
