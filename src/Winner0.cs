/*
 * Shows a localized lose message when the scene starts, stops scoring, and after two seconds
 * resets the match and returns to the menu. The world cup and exhibition paths both clear the
 * saved round and start loading the menu with activation held. They then fade the Sound-tagged
 * music frame by frame, destroy it and release the load.
 */
using UnityEngine;
using System.Collections;

public class Winner0 : MonoBehaviour {

    public AsyncOperation op;
	public GameObject EMTransition;
    public GameObject labellose;

	 IEnumerator Start ()
     {
        Destroy(GameObject.FindGameObjectWithTag("Home").GetComponent<Back>());
        labellose.active = true;
        // Any system language other than Italian gets the English text.
        if (Application.systemLanguage.ToString()=="Italian")
                labellose.GetComponent<UILabel>().text = "Hai Perso";
        else
                labellose.GetComponent<UILabel>().text = "You Lose";
        GameObject.FindGameObjectWithTag("Scoreboard").GetComponent<Score>().enabled =false;

     	yield return new WaitForSeconds (2);
     	
     	// The match statics are reset as Back resets them, so the next match starts at 0-0.
     	Back.resetmatch();
     	
     	if (! Exhibition.exhibition) {
     	Worldcup.round=0;
        PlayerPrefs.SetInt("Round",0);
	EMTransition.gameObject.SetActive(true);
	op = Application.LoadLevelAsync("Tennis Menu");
	 
	// Holding activation lets the menu finish loading without replacing this scene until the fade
	// ends.
	op.allowSceneActivation = false;
	
		while(GameObject.FindGameObjectWithTag("Sound").audio.volume>0.1f) {
		GameObject.FindGameObjectWithTag("Sound").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("Sound").audio.volume,0, 1.5f * Time.deltaTime);
		yield return null;
	}
	// The music object goes only after its volume drops to 0.1 or below, just before the menu is
	// let in.
	Destroy(GameObject.FindGameObjectWithTag("Sound"));
	op.allowSceneActivation = true;
      }
     	
     	// This branch is the same reset and fade for exhibition matches, so it runs exactly when
     	// the branch above does not.
     	if (Exhibition.exhibition==true) {
     	Worldcup.round=0;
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
}
