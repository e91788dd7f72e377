/*
 * Leaves the tutorial on a click of this object's GUITexture. If the "Tutorial" key already
 * exists, it goes to "Tennis Menu". Otherwise it saves the key and picks the next menu from
 * Exhibition.exhibition.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialbutton1 : MonoBehaviour {
	
public GameObject EMTransition;
private GUITexture gui;

public void Start () {
		gui = GetComponent(typeof (GUITexture)) as GUITexture;
	}

public void Update () {
	
	if (Input.GetMouseButtonUp(0) && guiTexture.HitTest( Input.mousePosition )) StartCoroutine(Exit());

	}
	
	public IEnumerator Exit () {
		
		if (PlayerPrefs.HasKey ("Tutorial")) {

			EMTransition.gameObject.SetActive(true);
			yield return new WaitForSeconds (0.3f);
			Application.LoadLevel ("Tennis Menu");
			
		} else {
			
			PlayerPrefs.SetInt ("Tutorial", 1);
			
			if(!Exhibition.exhibition){
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds (0.3f);
				Application.LoadLevel ("Tennis Menu 1 Player");
			}else{
				
				EMTransition.gameObject.SetActive(true);
				
				// Each frame removes 1.5·deltaTime of the remaining volume. At 60 frames per
				// second that is 2.5%, so a volume of 1 drops past 0.1 after about 91 frames,
				// roughly 1.5 seconds.
				while(GameObject.FindGameObjectWithTag("audio").audio.volume > 0.1f){
				GameObject.FindGameObjectWithTag("audio").audio.volume = Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume, 0, 1.5f*Time.deltaTime);
					yield return null;
				}
				
				Destroy(GameObject.FindGameObjectWithTag("audio").gameObject);
				
				Application.LoadLevel ("Tennis Menu Exhibition");
				
			}
			
		}
		
	}

}
