/*
 * Quits a match. On click, it resets the shared score statics and destroys the Dentro0, Dentro1
 * and Fuori components on the "In0", "In1" and "Out" objects. It then clears the exhibition flag,
 * shows the transition and loads the menu in the background with activation held back. Finally it
 * fades out the "Sound"-tagged audio, destroys it and lets the menu activate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Back : MonoBehaviour
{
	public AsyncOperation op;
	public GameObject EMTransition;

	/// <summary>
	/// Scores, sets and serve back to a new match's values, because these statics would otherwise
	/// carry into the next match.
	/// </summary>
	public static void resetmatch ()
	{
		Dentro0.counter0=0;	Dentro1.counter1=0;
		Score.onservice = true; Score.punto0 = 0; Score.punto1 = 0; Score.setn0 = 0; Score.setn1 = 0;
		// Only set01 is left true, as at the start of a match.
		Score.set01 = true; Score.set02 = false; Score.set03 = false;
	}

	public IEnumerator OnClick ()
	{
	
		// Reset before leaving.
		resetmatch();
		Object.Destroy((Dentro0)GameObject.FindGameObjectWithTag("In0").GetComponent(typeof(Dentro0)));
		Object.Destroy((Dentro1)GameObject.FindGameObjectWithTag("In1").GetComponent(typeof(Dentro1)));
		Object.Destroy((Fuori)GameObject.FindGameObjectWithTag("Out").GetComponent(typeof(Fuori)));

		Exhibition.exhibition=false;
		EMTransition.gameObject.SetActive(true);

		op= Application.LoadLevelAsync("Tennis Menu");
        // Activation waits until the fade loop below ends, so the sound fades before the scene
        // changes.
        op.allowSceneActivation=false;

		while(GameObject.FindGameObjectWithTag("Sound").audio.volume>0.1f)
	 	{
			GameObject.FindGameObjectWithTag("Sound").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("Sound").audio.volume, 0, 1.5f * Time.deltaTime);
			yield return null;
		}

			Object.Destroy(GameObject.FindGameObjectWithTag("Sound"));
        	op.allowSceneActivation=true;
	}
}
