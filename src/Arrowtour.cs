/*
 * Each frame, Update first runs select and then checks touches. A touch ending on the arrow while
 * it is enabled and at least half opaque sets the static fadingin. While fadingin is set, select
 * zeroes the arrow's blue channel and fades "New Game", "Continue", "Game1" and the arrow
 * together. When "New Game" reaches zero alpha, select disables all four and clears the flag.
 */
using UnityEngine;

[System.Serializable]
public class Arrowtour : MonoBehaviour
{
	private GUITexture gui;
	 static public bool fadingin;

	static Arrowtour ()
    {
		 fadingin = false;
    }

	 public void Start ()
	 {
		 gui = (GUITexture)GetComponent(typeof(GUITexture));
	 }

	public void Update ()
	{
		select();
		Touch touch;
		if(GameObject.Find("Arrowtour").guiTexture.color.a>=0.5f && GameObject.Find("Arrowtour").guiTexture.enabled==true){
			if (Input.touchCount > 0)
			{
				for(var i = 0; i < Input.touchCount; i++)
				{
					touch = Input.GetTouch (i);
					// Only sets the flag; select, called at the top of each Update, performs the
					// fade.
					if (touch.phase ==  TouchPhase.Ended  &&  guiTexture.HitTest( touch.position )) fadingin = true;
				}
			}
		}
	}

	public void select ()
	{
		if(fadingin==true){
			Color ownColor = guiTexture.color;
			ownColor.b=0;
			guiTexture.color = ownColor;

			Color newGameColor = GameObject.Find("New Game").guiTexture.color;
			// Alpha drops by deltaTime/2 per frame, so an alpha of 1 reaches 0 in about two
			// seconds.
			newGameColor.a -= Time.deltaTime / 2f;
			GameObject.Find("New Game").guiTexture.color = newGameColor;

			Color continueColor = GameObject.Find("Continue").guiTexture.color;
			continueColor.a -= Time.deltaTime / 2f;
			GameObject.Find("Continue").guiTexture.color = continueColor;

			Color gameColor = GameObject.Find("Game1").guiTexture.color;
			gameColor.a -= Time.deltaTime / 2f;
			GameObject.Find("Game1").guiTexture.color = gameColor;

			Color arrowColor = GameObject.Find("Arrowtour").guiTexture.color;
			arrowColor.a -= Time.deltaTime / 2f;
			GameObject.Find("Arrowtour").guiTexture.color = arrowColor;
	
			// The other three are disabled on the same test because they lose the same amount of
			// alpha each frame.
			if (GameObject.Find("New Game").guiTexture.color.a<=0){
				GameObject.Find("New Game").guiTexture.enabled=false;
				GameObject.Find("Continue").guiTexture.enabled=false;
				GameObject.Find("Game1").guiTexture.enabled=false;
				GameObject.Find("Arrowtour").guiTexture.enabled=false;
				fadingin=false;
			}

		}


	}


}
