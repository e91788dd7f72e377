using UnityEngine;
using System.Collections;

public class Winnerm1 : MonoBehaviour {

	public GUIStyle customButton;
	
	void Update ()
	{
	      // Runs once: the script turns itself off and the teardown coroutine goes on alone.
	      enabled = false;
	      StartCoroutine (victory());
	}
	
	IEnumerator victory ()
	{
	    GameObject.Find ("Scoreboard").GetComponent<Scorem>().enabled = false;
	    yield return new WaitForSeconds (2);
		// Identical teardown to Winnerm0: disconnect, destroy both players and the ball, remove
		// "Connect", then load the menu.
		Network.Disconnect(500);
		Network.Destroy(GameObject.Find ("Player1m(Clone)"));
		Network.Destroy(GameObject.Find ("Player0m(Clone)"));
		Network.Destroy(GameObject.Find ("Ball(Clone)"));
		Destroy (GameObject.Find ("Connect"));
		Application.LoadLevel("Tennis Menu");
	}

}
