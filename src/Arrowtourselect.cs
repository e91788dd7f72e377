/*
 * On click, it shows the transition and loads the one-player menu in the background with
 * activation held back. It then fades out the "audio" music and lets the scene activate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrowtourselect : MonoBehaviour
{
	public AsyncOperation op;
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
		if(!Tournament.fermapulsanti){

			// Setting the flag before anything else makes later clicks skip the whole body while
			// the fade is running.
			Tournament.fermapulsanti=true;
			EMTransition.gameObject.SetActive(true);

			op= Application.LoadLevelAsync("Tennis Menu 1 Player");
        	op.allowSceneActivation=false;

			while(GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f)
	 		{
				GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
				yield return null;
			}

			Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
        	op.allowSceneActivation=true;
		}

	}
}
