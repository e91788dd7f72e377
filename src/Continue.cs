/*
 * A button click raises a one-shot flag; Update starts select every frame, and on that flag it
 * loads the schedule scene in the background, shows the transition object and lets the scene
 * activate one second later.
 */
using UnityEngine;
using System.Collections;

public class Continue : MonoBehaviour {
	public static bool fadingin;
	 public AsyncOperation op;
		public static bool fermapulsanti;
public GameObject EMTransition;
public void Start () {
fermapulsanti=false;
}

/// <summary>
/// fermapulsanti blocks repeat clicks until Start clears it again.
/// </summary>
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
	op= Application.LoadLevelAsync("Tennis Schedule");
	op.allowSceneActivation = false;
		Exhibition.exhibition=false;
		EMTransition.gameObject.SetActive(true);
		
	
	yield return new WaitForSeconds (1);
	
		op.allowSceneActivation = true;
}
}
public IEnumerator Purchase(){
	if(PlayerPrefs.GetInt("Canbuy")==2){
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buytour");
	}
	else
		yield return new WaitForSeconds(2);
}
}
