/*
 * Sets this object's renderer texture once at startup from a team choice saved in PlayerPrefs. A
 * static Exhibition flag decides which key is read: "teamop" when the flag is false and
 * "teamopexh" when it is true. The stored value is a team name with a number in front, and the
 * texture is loaded from a Resources folder by the name without that number, so saved values and
 * asset names must stay in step.
 */
using UnityEngine;

[System.Serializable]
public class Outfitop : MonoBehaviour {
	
	
	/// <summary>
	/// Runs once when the component starts, so a team saved later is only shown when Start runs
	/// again on a new instance.
	/// </summary>
	public virtual void Start (){
		// Both branches hold the same sixteen-entry table and differ only in the key they read, so
		// any change to the team list has to be made in both.
		if (!Exhibition.exhibition){
		// Each test compares the whole stored string, so the numeric prefix must be there:
		// "7germany" loads the "germany" texture, while a bare "germany" matches nothing. These
		// are separate ifs, not an else-if chain, so the key is read again for every line. The
		// values are all different, so at most one of them can match.
		if(PlayerPrefs.GetString("teamop") == "1brasil")
			renderer.material.mainTexture = (Texture) Resources.Load("brasil", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "2croatia")
			renderer.material.mainTexture = (Texture) Resources.Load("croatia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "3france")
			renderer.material.mainTexture = (Texture) Resources.Load("france", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "4argentina")
			renderer.material.mainTexture = (Texture) Resources.Load("argentina", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "5spain")
			renderer.material.mainTexture = (Texture) Resources.Load("spain", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "6nederland")
			renderer.material.mainTexture = (Texture) Resources.Load("nederland", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "7germany")
			renderer.material.mainTexture = (Texture) Resources.Load("germany", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "8australia")
			renderer.material.mainTexture = (Texture) Resources.Load("australia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "9colombia")
			renderer.material.mainTexture = (Texture) Resources.Load("colombia", typeof(Texture));		
		if(PlayerPrefs.GetString("teamop") == "10portugal")
			renderer.material.mainTexture = (Texture) Resources.Load("portugal", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "11japan")
			renderer.material.mainTexture = (Texture) Resources.Load("japan", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "12england")
			renderer.material.mainTexture = (Texture) Resources.Load("england", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "13italy")
			renderer.material.mainTexture = (Texture) Resources.Load("italy", typeof(Texture));			
		if(PlayerPrefs.GetString("teamop") == "14romania")
			renderer.material.mainTexture = (Texture) Resources.Load("romania", typeof(Texture));				
		if(PlayerPrefs.GetString("teamop") == "15usa")
			renderer.material.mainTexture = (Texture) Resources.Load("usa", typeof(Texture));			
		// If the key holds none of the sixteen values, for example an unsaved key that GetString
		// returns as an empty string, no branch runs and the material keeps the texture it already
		// had.
		if(PlayerPrefs.GetString("teamop") == "16russia")
			renderer.material.mainTexture = (Texture) Resources.Load("russia", typeof(Texture));				
		
		} else {
		// Exhibition mode reads its own key, so its team is kept apart from the normal choice:
		// with "teamopexh" set to "3france", the "france" texture loads whatever "teamop" holds.
		if(PlayerPrefs.GetString("teamopexh") == "1brasil")
			renderer.material.mainTexture = (Texture) Resources.Load("brasil", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "2croatia")
			renderer.material.mainTexture = (Texture) Resources.Load("croatia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "3france")
			renderer.material.mainTexture = (Texture) Resources.Load("france", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "4argentina")
			renderer.material.mainTexture = (Texture) Resources.Load("argentina", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "5spain")
			renderer.material.mainTexture = (Texture) Resources.Load("spain", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "6nederland")
			renderer.material.mainTexture = (Texture) Resources.Load("nederland", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "7germany")
			renderer.material.mainTexture = (Texture) Resources.Load("germany", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "8australia")
			renderer.material.mainTexture = (Texture) Resources.Load("australia", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "9colombia")
			renderer.material.mainTexture = (Texture) Resources.Load("colombia", typeof(Texture));		
		if(PlayerPrefs.GetString("teamopexh") == "10portugal")
			renderer.material.mainTexture = (Texture) Resources.Load("portugal", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "11japan")
			renderer.material.mainTexture = (Texture) Resources.Load("japan", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "12england")
			renderer.material.mainTexture = (Texture) Resources.Load("england", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "13italy")
			renderer.material.mainTexture = (Texture) Resources.Load("italy", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "14romania")
			renderer.material.mainTexture = (Texture) Resources.Load("romania", typeof(Texture));				
		if(PlayerPrefs.GetString("teamopexh") == "15usa")
			renderer.material.mainTexture = (Texture) Resources.Load("usa", typeof(Texture));			
		if(PlayerPrefs.GetString("teamopexh") == "16russia")
			renderer.material.mainTexture = (Texture) Resources.Load("russia", typeof(Texture));				
		}
		
}

	
}
