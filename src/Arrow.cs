/*
 * Back arrow drawn as a GUITexture. A touch ending on it stops the "Single" audio, plays the main
 * camera's audio, clears the exhibition flag and sets the static fadingin.
 */
using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour
{
	 private GUITexture gui;
	 static public bool fadingin;
	 static public bool fadingout;

    static Arrow ()
    {
		 fadingin = false; 
		 fadingout = false; 
    }

	 public void Start ()
	 {
		 gui = (GUITexture)GetComponent(typeof(GUITexture));
	 }

	public void Update ()
	{
		Touch touch;
		// Touches count only while the arrow is enabled and at least half opaque, so an arrow that
		// has faded out ignores them.
		if(GameObject.Find("Arrow").guiTexture.color.a>=0.5f && GameObject.Find("Arrow").guiTexture.enabled==true){
			if (Input.touchCount > 0)
			{
				for(var i = 0; i < Input.touchCount; i++)
				{
					touch = Input.GetTouch (i);
					if (touch.phase ==  TouchPhase.Ended  &&  guiTexture.HitTest( touch.position ))
				  	{
						GameObject.Find("Single").audio.Stop();
						GameObject.Find("Main Camera").audio.Play();
					  	Exhibition.exhibition=false;
					  	fadingin=true;
					}

                 }
                              
			}    
		}        
   }


}
