/*
 * On click, it starts loading the tennis menu in the background and fades out the "audio"-tagged
 * music, then destroys it and lets the scene switch.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrowopt1 : MonoBehaviour
{
	public AsyncOperation op;
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
	
		EMTransition.gameObject.SetActive(true);

		op= Application.LoadLevelAsync("Tennis Menu");
		// Holding activation back keeps the new scene from replacing this one before the fade loop
		// finishes.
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
