using UnityEngine;
using System.Collections;

public class Info : MonoBehaviour {
	
	public AsyncOperation op;
	public GameObject EMTransition;

	public IEnumerator OnClick () {

		EMTransition.gameObject.SetActive (true);
		
		// Activation is held back so the Info scene loads in the background while the audio fades.
		op = Application.LoadLevelAsync("Tennis Info");				//load Infoscene scene as async
		op.allowSceneActivation = false;							//serve it first
		
		while (GameObject.FindGameObjectWithTag ("audio").audio.volume > 0.1f) {
			GameObject.FindGameObjectWithTag ("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag ("audio").audio.volume, 0, 1.5f*Time.deltaTime);
			yield return null;
		}
		
		// The menu audio object is destroyed before the scene is allowed to switch.
		Destroy(GameObject.FindGameObjectWithTag("audio"));						//destroy menù audio after serving option
		op.allowSceneActivation = true;											//load Infoscene scene

	}

}
