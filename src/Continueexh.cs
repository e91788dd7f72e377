/*
 * A click raises a one-shot flag that select turns into a background load of the exhibition serve
 * scene; activation waits until the audio-tagged object has faded, then destroys that object.
 */
using UnityEngine;
using System.Collections;

public class Continueexh : MonoBehaviour {
	public static bool fadingin;
	 public AsyncOperation op;
public static bool fermapulsanti;
public GameObject EMTransition;
public void Start () {
fermapulsanti=false;
}

public void OnClick(){
if(fermapulsanti==false){
	fermapulsanti=true;
fadingin =true;

}
}

public void Update () {
if(Input.GetKeyDown(KeyCode.Escape))
	Application.Quit();
StartCoroutine(select());
}



public IEnumerator select(){
if (fadingin==true){
fadingin=false;
	op= Application.LoadLevelAsync("Tennis Single Serve1p");
	op.allowSceneActivation = false;
	Exhibition.exhibition=true;
	EMTransition.gameObject.SetActive(true);
	// Lerp with 1.5*deltaTime removes about 2.5% of the volume per frame at 60 fps, so a volume of
	// 1 drops below 0.1 after roughly 91 frames.
	while (GameObject.FindGameObjectWithTag("audio").audio.volume>0.1f){
		GameObject.FindGameObjectWithTag("audio").audio.volume=Mathf.Lerp(GameObject.FindGameObjectWithTag("audio").audio.volume,0,1.5f*Time.deltaTime);
		yield return null;
	}
		Destroy(GameObject.FindGameObjectWithTag("audio"));
		
	op.allowSceneActivation = true;
}
}
}
