/*
 * When a left mouse release lands on this object's GUITexture, activates EMTransition, waits 0.3
 * seconds and loads "Tennis Help 2".
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tutorialbutton : MonoBehaviour {
	
public GameObject EMTransition;
private GUITexture gui;

public void Start () {
		gui = GetComponent(typeof (GUITexture)) as GUITexture;
	}

public void Update () {
	
	if (Input.GetMouseButtonUp(0) && guiTexture.HitTest( Input.mousePosition )) StartCoroutine(Exit());

	}
	
	public IEnumerator Exit () {
		
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel ("Tennis Help 2");
	
	}

}
