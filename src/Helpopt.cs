using UnityEngine;
using System.Collections;

public class Helpopt : MonoBehaviour {

	/// <summary>
	/// Clears the static camera and control flags before leaving, because static values carry into
	/// the settings scene.
	/// </summary>
	public IEnumerator OnClick () {

		//reset instructions for the control area
		Duplicatecam1.tc1 = false;
		Duplicatecam.t = false;
		Cam0.Cam0control1 = false;
		Cam1.Cam1control1 = false;
		MainCamera.Maincontrol1 = false;
		Cam0.Cam0control0 = false;
		Cam1.Cam1control0 = false;
		MainCamera.Maincontrol0 = false;
		
		//returning to settings
		Tennis1.eccolo = false;
		Tennis1.ovvia = false;
		
		Application.LoadLevel("Tennis Settings");				//loading settings menù
		
		// Coroutine with no wait, so everything runs in the click's frame.
		yield break;
		
	}

}
