/*
 * Lets the player cycle through three camera setups by clicking this GUI element while the game is
 * paused, and applies the saved setup when the game starts. The mode is stored in the PlayerPrefs
 * int "Camera", so it persists and is read back each time the view is applied. Each setup places
 * the camera tagged MainCamera, turns the Look component on Player1 on or off, and sets the outfit
 * texture on the object tagged vincent.
 */
using UnityEngine;

[System.Serializable]
public class Pause : MonoBehaviour {
	private GUITexture gui;
	/// <summary>
	/// Material given to the vincent object in modes 1 and 2 before its outfit texture is set; mode
	/// 0 keeps the material the renderer already has.
	/// </summary>
	public Material materialecorpo;
	public Material materialetrasp;
	
	/// <summary>
	/// Applies the stored mode right away, so the view matches the saved choice before any click.
	/// </summary>
	public virtual void Start ()
{
gui = (GUITexture) GetComponent(typeof(GUITexture));
Changecameraview();
}

public virtual void Update ()
{
if(Input.GetMouseButtonUp(0))
{
if(guiTexture.HitTest(Input.mousePosition)){
// A click changes the view only while time is stopped, with timeScale at 0. Clicks during play are
// ignored.
if (Time.timeScale ==0){
PlayerPrefs.SetInt("Camera", PlayerPrefs.GetInt("Camera") + 1 );
	// Wraps the counter so the modes cycle 0, 1, 2, 0: from 2 the increment gives 3, which is
	// reset to 0 before the view is applied.
	if( PlayerPrefs.GetInt("Camera") == 3)
			PlayerPrefs.SetInt("Camera", 0);
Changecameraview();
}
}
}
}

/// <summary>
/// Picks a setup from the stored "Camera" value. A value outside 0 to 2 matches no branch and
/// leaves the camera and the model unchanged.
/// </summary>
public virtual void Changecameraview (){
if(PlayerPrefs.GetInt("Camera") == 0){
((Look) GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = true;
GameObject.FindWithTag("MainCamera").transform.localPosition= new Vector3(0, 0.7f,  -0.9f);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10, 0 , 0);
GameObject.FindWithTag("vincent").layer= 0;
// Outfit values 1 to 5 select the white, yellow, green, blue or red texture; any other value keeps
// the current texture.
if(Outfit.outfit == 1)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("white",typeof(Texture));
if(Outfit.outfit == 2)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("yellow",typeof(Texture));
if(Outfit.outfit == 3)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("green",typeof(Texture));
if(Outfit.outfit == 4)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("blue",typeof(Texture));
if(Outfit.outfit == 5)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("red",typeof(Texture));
}
//Vista da dentro
if(PlayerPrefs.GetInt("Camera") == 1){
((Look) GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = true;
GameObject.FindWithTag("MainCamera").transform.localPosition= new Vector3(0f, 0.7f, -0.5f);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(10, 0 , 0);
// The material is swapped before the texture lines below, so the outfit texture ends up on
// materialecorpo and not on the previous material.
GameObject.FindWithTag("vincent").renderer.material = materialecorpo;
GameObject.FindWithTag("vincent").layer= 1;
if(Outfit.outfit == 1)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("white",typeof(Texture));
if(Outfit.outfit == 2)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("yellow",typeof(Texture));
if(Outfit.outfit == 3)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("green",typeof(Texture));
if(Outfit.outfit == 4)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("blue",typeof(Texture));
if(Outfit.outfit == 5)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("red",typeof(Texture));
}
//Vista do juiz
if(PlayerPrefs.GetInt("Camera") == 2){
((Look) GameObject.FindWithTag("Player1").GetComponent(typeof(Look))).enabled = false;
// With Look switched off, the player is turned to yaw 180, and the camera is moved to local (0,
// 2.5, -4.3) and pitched down 19 degrees. This gives a fixed view that mouse look does not change.
GameObject.FindWithTag("Player1").transform.localRotation = Quaternion.Euler(0, 180 , 0);
GameObject.FindWithTag("MainCamera").transform.localPosition= new Vector3(0f, 2.5f, -4.3f);
GameObject.FindWithTag("MainCamera").transform.localRotation = Quaternion.Euler(19, 0 , 0);
GameObject.FindWithTag("vincent").renderer.material = materialecorpo;
GameObject.FindWithTag("vincent").layer= 0;
if(Outfit.outfit == 1)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("white",typeof(Texture));
if(Outfit.outfit == 2)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("yellow",typeof(Texture));
if(Outfit.outfit == 3)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("green",typeof(Texture));
if(Outfit.outfit == 4)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("blue",typeof(Texture));
if(Outfit.outfit == 5)
	GameObject.FindWithTag("vincent").renderer.material.mainTexture = (Texture) Resources.Load("red",typeof(Texture));
}
}
}
