using UnityEngine;
using System.Collections;

/// <summary>
/// Picks grass and clears the other three surface flags, so exactly one surface flag is true.
/// </summary>
public class Grass : MonoBehaviour {
	
	public static bool grass = false; 							//control for grass surface mode
	public GameObject EMTransition;

	public IEnumerator OnClick () {
		
		Clay.clay = false;											//break clay mode
		grass = true;												//select grass mode
		Hardb.hardb = false;										//break hardb mode
		Hardg.hardg = false;										//break hardg mode
		
		// Multiplayer waits five seconds and loads the connection scene without the transition or
		// audio fade.
		if(Menu2.multi == true) {										//multiplayer mode
			
			yield return new WaitForSeconds(5);						//wait...
			Application.LoadLevel("Tennis Connection");				//load connction menu
			
		} else if(Exhibition.exhibition == false) {
			EMTransition.gameObject.SetActive (true);
			// Lerp moves the volume 1.5 times deltaTime of the remaining gap toward zero each
			// frame, so it never reaches zero and the loop ends below 0.1.
			while (GameObject.FindGameObjectWithTag ("audio").audio.volume > 0.1f) {
				GameObject.FindGameObjectWithTag ("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag ("audio").audio.volume, 0, 1.5f*Time.deltaTime);
				yield return null;
			}
			Application.LoadLevel("Tennis Tour");					//load single tournament mode
		} else {
			EMTransition.gameObject.SetActive (true);
			while (GameObject.FindGameObjectWithTag ("audio").audio.volume > 0.1f) {
				GameObject.FindGameObjectWithTag ("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag ("audio").audio.volume, 0, 1.5f*Time.deltaTime);
				yield return null;
			}
			Application.LoadLevel("Tennis Round");					//load single round-robin mode from exhibition
		}
		
	}

}
