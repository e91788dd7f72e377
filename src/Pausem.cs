/*
 * Switches a networked player's camera between a close view and a raised view when a touch ends on
 * this GUI element. The choice is kept in the static cameraview flag, which every instance shares,
 * and Changecameraview applies it at start and after each toggle. Whether this peer is the network
 * server or a client decides which tagged player, camera and model objects are changed.
 */
using UnityEngine;

[System.Serializable]
public class Pausem : MonoBehaviour {
	private GUITexture gui;
	[System.NonSerialized]
	public static bool cameraview = true;
	
	public virtual void Start ()
{
gui = (GUITexture) GetComponent(typeof(GUITexture));
Changecameraview();
}


public virtual void Update ()
{
if (Input.touchCount > 0)
	{
		// Every touch that ends over the element flips the flag, so two such touches ending in the
		// same frame cancel each other out.
		for (int i = 0; i < Input.touchCount; i++)
		{			
			Touch touch = Input.GetTouch(i);
			
			if (touch.phase == TouchPhase.Ended)
			{
			if(guiTexture.HitTest(touch.position)){
			if(cameraview  == true )
				cameraview = false;
			else cameraview = true;
			Changecameraview();
			}
			}
		}
	}
}

public virtual void Changecameraview (){
//Vista da dentro
if(cameraview == true){	
// The server changes its Player1m objects and camera, and a client its Player0m ones. On a peer
// that is neither server nor client, nothing changes.
if(Network.isServer){
((Lookmulti) GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled = true;
GameObject.FindWithTag("maincamera1").transform.localPosition= new Vector3(0, 0.6f, 0);
GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(11.93417f, 0 , 0);
GameObject.FindWithTag("Male01").layer= 1;
GameObject.FindWithTag("polysurface1").layer= 1;
GameObject.FindWithTag("vincent1").layer= 1;	
}
if(Network.isClient){
((Lookmulti) GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled = true;
GameObject.FindWithTag("maincamera0").transform.localPosition= new Vector3(0, 0.6f, 0);
GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(11.93417f, 0 , 0);
GameObject.FindWithTag("Male00").layer= 1;
GameObject.FindWithTag("polysurface0").layer= 1;
GameObject.FindWithTag("vincent0").layer= 1;
}
}
//Vista da cima	
if(cameraview == false){
if(Network.isServer){
((Lookmulti) GameObject.FindWithTag("Player1m(Clone)").GetComponent(typeof(Lookmulti))).enabled = false;
// Server and client turn their players to different yaws, 180 and 0. Both then raise the camera to
// local (0, 3, -4.2) and pitch it down 20 degrees.
GameObject.FindWithTag("Player1m(Clone)").transform.localRotation = Quaternion.Euler(0, 180 , 0);
GameObject.FindWithTag("maincamera1").transform.localPosition= new Vector3(0f, 3f, -4.2f);
GameObject.FindWithTag("maincamera1").transform.localRotation = Quaternion.Euler(20f, 0 , 0);
GameObject.FindWithTag("Male01").layer= 0;
GameObject.FindWithTag("polysurface1").layer= 0;
GameObject.FindWithTag("vincent1").layer= 0;
}
if(Network.isClient){
((Lookmulti) GameObject.FindWithTag("Player0m(Clone)").GetComponent(typeof(Lookmulti))).enabled = false;
GameObject.FindWithTag("Player0m(Clone)").transform.localRotation = Quaternion.Euler(0, 0 , 0);
GameObject.FindWithTag("maincamera0").transform.localPosition= new Vector3(0f, 3f, -4.2f);
GameObject.FindWithTag("maincamera0").transform.localRotation = Quaternion.Euler(20f, 0 , 0);
GameObject.FindWithTag("Male00").layer= 0;
GameObject.FindWithTag("polysurface0").layer= 0;
GameObject.FindWithTag("vincent0").layer= 0;
}
}		
}	
											
}
