/*
 * Sets this object's renderer texture at startup from the team saved in PlayerPrefs, reading
 * "teampl" normally or "teamplexh" when the static Exhibition flag is set. Each saved value is a
 * numbered team string, and the texture is loaded from a Resources folder by the name after the
 * number. The table matches the opponent version value for value, so the two objects can be given
 * any pair of the sixteen teams.
 */
using UnityEngine;

[System.Serializable]
public class Outfitpl : MonoBehaviour {
	
	
	/// <summary>
	/// The texture is chosen only here, once per instance, so a later change to the saved team does
	/// not update an object that is already running.
	/// </summary>
	public virtual void Start (){
		// The exhibition flag picks which key is read, not which textures are used: both branches
		// map the same sixteen values to the same asset names.
		if (!Exhibition.exhibition){
		// A match needs the exact stored string with its prefix: "12england" loads "england",
		// while "England" or "12 england" fall through every test. Each line calls GetString again
		// and can assign the texture, and the values are all distinct, so no more than one
		// assignment happens.
		if(PlayerPrefs.GetString("teampl") == "1brasil")
			renderer.material.mainTexture = (Texture) Resources.Load("brasil", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "2croatia")
			renderer.material.mainTexture = (Texture) Resources.Load("croatia", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "3france")
			renderer.material.mainTexture = (Texture) Resources.Load("france", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "4argentina")
			renderer.material.mainTexture = (Texture) Resources.Load("argentina", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "5spain")
			renderer.material.mainTexture = (Texture) Resources.Load("spain", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "6nederland")
			renderer.material.mainTexture = (Texture) Resources.Load("nederland", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "7germany")
			renderer.material.mainTexture = (Texture) Resources.Load("germany", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "8australia")
			renderer.material.mainTexture = (Texture) Resources.Load("australia", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "9colombia")
			renderer.material.mainTexture = (Texture) Resources.Load("colombia", typeof(Texture));		
		if(PlayerPrefs.GetString("teampl") == "10portugal")
			renderer.material.mainTexture = (Texture) Resources.Load("portugal", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "11japan")
			renderer.material.mainTexture = (Texture) Resources.Load("japan", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "12england")
			renderer.material.mainTexture = (Texture) Resources.Load("england", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "13italy")
			renderer.material.mainTexture = (Texture) Resources.Load("italy", typeof(Texture));			
		if(PlayerPrefs.GetString("teampl") == "14romania")
			renderer.material.mainTexture = (Texture) Resources.Load("romania", typeof(Texture));				
		if(PlayerPrefs.GetString("teampl") == "15usa")
			renderer.material.mainTexture = (Texture) Resources.Load("usa", typeof(Texture));			
		// When no value matches, such as an empty string from a key that was never saved, the
		// renderer keeps whatever texture its material already had.
		if(PlayerPrefs.GetString("teampl") == "16russia")
			renderer.material.mainTexture = (Texture) Resources.Load("russia", typeof(Texture));				
		
		} else {
		// Exhibition games read "teamplexh", so picking a team here leaves the normal "teampl"
		// choice as it was, and the reverse.
		if(PlayerPrefs.GetString("teamplexh") == "1brasil")
			renderer.material.mainTexture = (Texture) Resources.Load("brasil", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "2croatia")
			renderer.material.mainTexture = (Texture) Resources.Load("croatia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "3france")
			renderer.material.mainTexture = (Texture) Resources.Load("france", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "4argentina")
			renderer.material.mainTexture = (Texture) Resources.Load("argentina", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "5spain")
			renderer.material.mainTexture = (Texture) Resources.Load("spain", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "6nederland")
			renderer.material.mainTexture = (Texture) Resources.Load("nederland", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "7germany")
			renderer.material.mainTexture = (Texture) Resources.Load("germany", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "8australia")
			renderer.material.mainTexture = (Texture) Resources.Load("australia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "9colombia")
			renderer.material.mainTexture = (Texture) Resources.Load("colombia", typeof(Texture));		
		if(PlayerPrefs.GetString("teamplexh") == "10portugal")
			renderer.material.mainTexture = (Texture) Resources.Load("portugal", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "11japan")
			renderer.material.mainTexture = (Texture) Resources.Load("japan", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "12england")
			renderer.material.mainTexture = (Texture) Resources.Load("england", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "13italy")
			renderer.material.mainTexture = (Texture) Resources.Load("italy", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "14romania")
			renderer.material.mainTexture = (Texture) Resources.Load("romania", typeof(Texture));				
		if(PlayerPrefs.GetString("teamplexh") == "15usa")
			renderer.material.mainTexture = (Texture) Resources.Load("usa", typeof(Texture));			
		if(PlayerPrefs.GetString("teamplexh") == "16russia")
			renderer.material.mainTexture = (Texture) Resources.Load("russia", typeof(Texture));				
		}
		
}

	
}
