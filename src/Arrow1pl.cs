/*
 * On click, it clears the exhibition flag, shows the transition object and fades out the
 * "audio"-tagged music, then destroys it and loads the tennis menu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrow1pl : MonoBehaviour
{
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
		Exhibition.exhibition=false;
		EMTransition.gameObject.SetActive(true);

		// Each frame, Lerp moves the volume 1.5·deltaTime of the way toward zero, so it never
		// reaches zero; the 0.1 threshold ends the loop.
		while(GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f)
	 	{
			GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f * Time.deltaTime);
			yield return null;
		}

		Object.Destroy(GameObject.FindGameObjectWithTag("audio"));
    	Application.LoadLevel("Tennis Menu");
	}
}
