/*
 * Shows a localized win message, stops scoring and resets the match after two seconds. A world cup
 * win advances the saved round and loads the schedule; after round 4 it instead marks the
 * tournament won and loads the victory scene. An exhibition win clears the saved round and returns
 * to the menu. Each scene change fades the Sound-tagged music before letting its preloaded scene
 * switch in.
 */
using UnityEngine;
using System.Collections;

public class Winner1 : MonoBehaviour {

	public AsyncOperation op;
	public GameObject EMTransition;
    public GameObject labelwin;

	 IEnumerator Start ()
     {
        Destroy(GameObject.FindGameObjectWithTag("Home").GetComponent<Back>());
        labelwin.active = true;
        if (Application.systemLanguage.ToString()=="Italian")
                labelwin.GetComponent<UILabel>().text = "Hai Vinto";
        else
                labelwin.GetComponent<UILabel>().text = "You Win";
        GameObject.FindGameObjectWithTag("Scoreboard").GetComponent<Score>().enabled =false;
     	yield return new WaitForSeconds (2);
     	
     	// The match statics are reset as Back resets them, so the next match starts at 0-0.
     	Back.resetmatch();
     	
     	if (! Exhibition.exhibition) {
     	
     	// Worldcup.round is not changed here, so at most one check matches and the saved Round is
     	// one higher: winning round 2 saves 3 and loads the schedule. A round outside 1 to 4 loads
     	// no scene.
     	if (Worldcup.round==4){
     	   PlayerPrefs.SetInt("Round",5);
     	   // The cup is won: its tournament shows as won in the picker.
     	   PlayerPrefs.SetInt("spunta"+Tour.tour,1);
     	        // Each scene change runs as its own coroutine, so Start ends while the fade goes
     	        // on.
     	        StartCoroutine(worldchampion());
     	}
     	
     	
     	if (Worldcup.round==3){
     	   PlayerPrefs.SetInt("Round",4);
     	        StartCoroutine(nextround());
     	}	
     	
     	if (Worldcup.round==2){
     	   PlayerPrefs.SetInt("Round",3);
     	        StartCoroutine(nextround());
     	}
     	
     	if (Worldcup.round==1){
     	   PlayerPrefs.SetInt("Round",2);
     	        StartCoroutine(nextround());
     	}
     }
     	
     	if (Exhibition.exhibition==true) {
     	PlayerPrefs.SetInt("Round",0);

	EMTransition.gameObject.SetActive(true);
	op = Application.LoadLevelAsync("Tennis Menu");
	 
	op.allowSceneActivation = false;
	
		while(GameObject.FindGameObjectWithTag("Sound").audio.volume>0.1f) {
		GameObject.FindGameObjectWithTag("Sound").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("Sound").audio.volume,0, 1.5f * Time.deltaTime);
		yield return null;
	}
	Destroy(GameObject.FindGameObjectWithTag("Sound"));
	op.allowSceneActivation = true;
     }
     }
     
      /// <summary>
      /// nextround and worldchampion share the exhibition branch's sequence: hold activation, fade
      /// to 0.1, destroy the music, then release.
      /// </summary>
      IEnumerator nextround(){      	
     	EMTransition.gameObject.SetActive(true);
	op = Application.LoadLevelAsync("Tennis Schedule");
	op.allowSceneActivation = false;
		while(GameObject.FindGameObjectWithTag("Sound").audio.volume>0.1f) {
		GameObject.FindGameObjectWithTag("Sound").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("Sound").audio.volume,0, 1.5f * Time.deltaTime);
		yield return null;
	}
	Destroy(GameObject.FindGameObjectWithTag("Sound"));
	op.allowSceneActivation = true;
}

	  IEnumerator worldchampion(){      	
     	EMTransition.gameObject.SetActive(true);
	op = Application.LoadLevelAsync("Tennis Victory");
	op.allowSceneActivation = false;
		while(GameObject.FindGameObjectWithTag("Sound").audio.volume>0.1f) {
		GameObject.FindGameObjectWithTag("Sound").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("Sound").audio.volume,0, 1.5f * Time.deltaTime);
		yield return null;
	}
	Destroy(GameObject.FindGameObjectWithTag("Sound"));
	op.allowSceneActivation = true;
}
}
