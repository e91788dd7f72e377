/*
 * On click, it shows the transition and waits one second, then destroys "Connect", disconnects
 * from the network and loads the connection scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class Arrownetwork1 : MonoBehaviour
{
	public GameObject EMTransition;

	public IEnumerator OnClick ()
	{
		EMTransition.gameObject.SetActive(true);

		yield return new WaitForSeconds(1);

    	Object.Destroy(GameObject.Find("Connect"));
		Network.Disconnect();
        Application.LoadLevel("Tennis Connection");

	}
}
