using UnityEngine;

/// <summary>
/// Fades the start menu buttons out to load tournament or round-robin play, or fades them back in
/// when fadingout is set.
/// </summary>
public class Go : MonoBehaviour {
	
	/// <summary>
	/// Static, so these flags stay set across scenes and can be raised by other scripts.
	/// </summary>
	public static bool fadingin = false;										//fadingin control to false
	public static bool fadingout = false;										//fadingout control to false
	
	private GUITexture gui;														//guitexture default object

	public void Start () {
		
		gui = GetComponent<GUITexture>();										//guitexture default = object gui
	
	}

	/// <summary>
	/// select runs before the touch check, so a tap only starts the fade from the next frame.
	/// </summary>
	public void Update () {
		
		select();																//start select function

		//if fadingin option is set to true select the right mode for the player
		if(GameObject.Find("Go").guiTexture.color.a >= 0.5f && 
		   GameObject.Find("Go").guiTexture.enabled == true && 
		   Input.touchCount > 0)
		{
			for (var i = 0; i < Input.touchCount; i++) {						//check for touch input
			
				var touch = Input.GetTouch(i);									//check for touch if true do the following

				//if touch collide with go/play button and the touch is ended start fading in
				if (touch.phase == TouchPhase.Ended && guiTexture.HitTest(touch.position))
					fadingin = true;	
			}
		}
	
	}

	public void select() {
		
		//Menu is working properly and the player has select tournament mode
		if(fadingin == true) {
			
			Color c;
			
			//dissolve slowly go button and buttons for serve selection
			c = GameObject.Find("Automatics").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Automatics").guiTexture.color = c;
			c = GameObject.Find("Go").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Go").guiTexture.color = c;
			c = GameObject.Find("Offas").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Offas").guiTexture.color = c;
			c = GameObject.Find("Offar").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Offar").guiTexture.color = c;
			c = GameObject.Find("Onas").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Onas").guiTexture.color = c;
			c = GameObject.Find("Onar").guiTexture.color; c.a -= Time.deltaTime/2; GameObject.Find("Onar").guiTexture.color = c;
			c = guiTexture.color; c.b = 0; guiTexture.color = c;				//set blue color = 0
			
			// Only Automatics is checked; all buttons start from the same alpha so they reach zero
			// together.
			if(GameObject.Find("Automatics").guiTexture.color.a <= 0) {			//when alpha at Solid gameobject is less equal to zero
				
				//disable every guitexture showed before
				GameObject.Find("Automatics").guiTexture.enabled = false;
				GameObject.Find("Go").guiTexture.enabled = false;
				GameObject.Find("Offas").guiTexture.enabled = false;
				GameObject.Find("Onas").guiTexture.enabled = false;
				GameObject.Find("Offar").guiTexture.enabled = false;
				GameObject.Find("Onar").guiTexture.enabled = false;
				GameObject.Find("Loading").guiTexture.enabled = true;			//activate loading guitexture
				GameObject.Find("Main Camera").audio.enabled = false;			//disable default audio clip
				
				// Cleared before loading so the fade does not run again once the new scene starts.
				fadingin = false;												//fadingin control turned to false

				//load tournament menu
				if (Exhibition.exhibition == false) Application.LoadLevel("Tennis Tour");
				//load roundrobin menu
				else Application.LoadLevel("Tennis Round");
			}
		}
		//Menu is not working correctly and the player has select tournament mode
		if(fadingout == true) {
			
			Color c;
			
			// Blue goes back to 0.5, undoing the zero set during the fade in.
			c = guiTexture.color; c.b = 0.5f; guiTexture.color = c;			//set blue color = 0.5f
			
			//enable every guitexture
			GameObject.Find("Automatics").guiTexture.enabled = true;
			GameObject.Find("Go").guiTexture.enabled = true;
			GameObject.Find("Offas").guiTexture.enabled = true;
			GameObject.Find("Onas").guiTexture.enabled = true;
			GameObject.Find("Offar").guiTexture.enabled = true;
			GameObject.Find("Onar").guiTexture.enabled = true;
			
			//slowly unveil every guitexture
			c = GameObject.Find("Automatics").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Automatics").guiTexture.color = c;
			c = GameObject.Find("Go").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Go").guiTexture.color = c;
			c = GameObject.Find("Offas").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Offas").guiTexture.color = c;
			c = GameObject.Find("Onas").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Onas").guiTexture.color = c;
			c = GameObject.Find("Offar").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Offar").guiTexture.color = c;
			c = GameObject.Find("Onar").guiTexture.color; c.a += Time.deltaTime/2; GameObject.Find("Onar").guiTexture.color = c;

			//when alpha at Solid gameobject is greater equal to 0.5
			if(GameObject.Find("Automatics").guiTexture.color.a >= 0.5f) fadingout = false;		//fadingout control turned to false
		}
	}
	
}
