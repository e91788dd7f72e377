/*
 * A mouse release ends the victory screen: outside exhibition play it clears the cup round, loads
 * the menu in the background and switches to it once the music has faded.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class Victory : MonoBehaviour
{
	public AsyncOperation op;
	public GameObject EMTransition;

 void Update ()
 {
 
      if (Input.GetMouseButtonUp(0))
      	  StartCoroutine(Press());
 }
 IEnumerator Press ()
 {
         if (!Exhibition.exhibition) {
         	// Turned off so a second click starts no second load and fade.
         	enabled=false;
         	Worldcup.round=0;
        	PlayerPrefs.SetInt("Round",0);
		EMTransition.gameObject.SetActive(true);
		op = Application.LoadLevelAsync("Tennis Menu");
		 
		op.allowSceneActivation = false;
		
		while (GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f) {
			// Lerp with t = 1.5 × deltaTime takes off a share of the volume each frame. At 60 fps,
			// 1.0 becomes 0.975, so the fade slows as it nears 0.1.
			GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0, 1.5f * Time.deltaTime);
			yield return null;
		}
		Destroy(GameObject.FindGameObjectWithTag("audio"));
		op.allowSceneActivation = true;
         }
 }

	

}
