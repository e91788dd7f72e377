/*
 * A touch ending on this GUITexture disconnects from the network with a 500 ms timeout and
 * network-destroys both player clones and the ball clone. It then destroys "Connect" locally and
 * loads the tennis menu.
 */
using UnityEngine;

[System.Serializable]
public class Backm : MonoBehaviour
{
	 private GUITexture gui;

	 public void Start ()
	 {
		 gui = (GUITexture)GetComponent(typeof(GUITexture));
	 }

	public void Update ()
	{
		if (Input.touchCount > 0)
		{
            for(var i = 0; i < Input.touchCount; i++)
			{
                 var touch = Input.GetTouch (i);
                 if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position) )
				 {
					// Each named object is looked up again at this point.
					Network.Disconnect (500);
					Network.Destroy(GameObject.Find("Player1m(Clone)"));
					Network.Destroy(GameObject.Find("Player0m(Clone)"));
					Network.Destroy(GameObject.Find("Ball(Clone)"));
               		Object.Destroy(GameObject.Find("Connect"));
               		Application.LoadLevel("Tennis Menu");
                 }

             }
                              
		}    
	}


}
