/*
 * Shows one tournament chosen by the static torneo (1 to 13). On Start it saves torneo to
 * PlayerPrefs as "Tour" and, in the matching branch, sets the target rotation place, the spunta
 * texture and shader, the labelsurface text and the position of the tagged "place" marker. Update
 * eases the "world" object toward place every frame, so the one-second wait in Start lets most of
 * that turn play out before the marker appears. Whether a "spuntaN" key exists decides
 * accessotorneo. OnClick checks accessotorneo before showing EMTransition and loading "Tennis
 * Tour", and the static fermapulsanti lets one click through until a Start runs again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Tournament : MonoBehaviour {
	/// <summary>
	/// Activated just before a scene change; the code waits 0.5 seconds after activating it before
	/// calling Application.LoadLevel.
	/// </summary>
	public GameObject EMTransition;
	/// <summary>
	/// Target rotation for the tagged world object, set once per Start by the matching branch and
	/// approached by Update every frame.
	/// </summary>
	public Quaternion place;
	/// <summary>
	/// Lerp factor applied once per frame in Update. At 0.1 each frame closes 10% of the remaining
	/// turn, so after 10 frames about 65% (1 − 0.9^10) is done.
	/// </summary>
	public float speed = 0.1f;
	
	/// <summary>
	/// Tournament number; Start only has branches for 1 to 13, and any other value matches none of
	/// them. Being static, it keeps its value across scene loads and is shared by every instance.
	/// </summary>
	public static int torneo  = 1;
	/// <summary>
	/// True when this tournament's spuntaN key is absent from PlayerPrefs. Only Start assigns it,
	/// and OnClick stops right after taking the lock when it is false.
	/// </summary>
	public bool accessotorneo;
	
	/// <summary>
	/// Shown for two seconds when tournament 13 is clicked while any of the keys spunta1 to
	/// spunta12 is missing.
	/// </summary>
	public GameObject labelmaster;
	
	/// <summary>
	/// Click lock shared by all Tournament instances because it is static. Start clears it, and the
	/// first OnClick sets it.
	/// </summary>
	public static bool fermapulsanti;
	
	/// <summary>
	/// Returns IEnumerator, so it runs as a coroutine and can wait. The branches are separate ifs
	/// whose waits sit inside them, so torneo is read again after each wait. Exactly one branch
	/// runs as long as torneo does not change during the wait.
	/// </summary>
	public IEnumerator Start(){
		
		// Clears the lock for every instance, so a click is accepted again after this screen
		// starts.
		fermapulsanti = false;
		
		// Stores the tournament before any click; OnClick writes the same key again just before
		// loading.
		PlayerPrefs.SetInt("Tour", torneo);
		
		// This branch shows the steps every branch repeats: hide the marker, set place, choose the
		// shader and access from the spuntaN key, set the texture and label, wait one second, then
		// show and move the marker.
		if(torneo==1){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			// Angles for this tournament; Update turns the world toward them during the wait
			// below.
			place = Quaternion.Euler(-5, -110, -33);
			
			// HasKey ignores the stored value, so any saved spunta1 switches the texture to the
			// "NGUI/Examples/Orc Skin" shader and blocks entry.
			if(PlayerPrefs.HasKey("spunta1")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				// With no key, the texture keeps the "Unlit/Transparent Colored" shader and entry
				// is allowed.
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Australiatour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Australian Open\nGrand Slam\nMelbourne, Australia\nHard";
			
			
			// The marker stays hidden for one second while Update turns the world. At 60 frames
			// per second, 0.9^60 leaves well under 1% of the turn, so the marker appears after the
			// world has nearly settled.
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			// A local position, so it is relative to the marker's parent. z is 0.66 in every
			// branch, and only x and y differ per tournament.
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.19f, -0.11f, 0.66f);
			
		}
		
		// Same steps as tournament 1 with its own key, angles, texture, label and marker offset.
		// The texture is looked up by name in Resources, and Resources.Load returns null when no
		// asset of that name exists.
		if(torneo==2){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(-33, 0, 0);
			
			if(PlayerPrefs.HasKey("spunta2")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Indian Wellstour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "BNP Paribas Open\nATP World Tour Masters\nIndian Wells, U.S.A.\nHard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.265f, -0.07f, 0.66f);
			
		}
		
		if(torneo==3){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(-33, 20, 0);
			
			if(PlayerPrefs.HasKey("spunta3")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Miamitour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Sony Open Tennis\nATP World Tour Masters\nMiami, U.S.A.\nHard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.2f, -0.09f, 0.66f);
			
		}
		
		if(torneo==4){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			// Same angles as tournament 6, so switching between these two needs no turn.
			place = Quaternion.Euler(22, 114, -31);
			
			if(PlayerPrefs.HasKey("spunta4")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Montecarlotour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Monte-Carlo Rolex Masters\nATP World Tour Masters\nMonte-Carlo, Monaco\nClay";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.23f, -0.03f, 0.66f);
			
		}
		
		if(torneo==5){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(22, 100, -31);
			
			if(PlayerPrefs.HasKey("spunta5")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Madridtour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Mutua Madrid Open\nATP World Tour Masters\nMadrid, Spain\nClay";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.205f, -0.045f, 0.66f);
			
		}
		
		if(torneo==6){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(22, 114, -31);
			
			if(PlayerPrefs.HasKey("spunta6")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Rometour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Internazionali BNL d'Italia\nATP World Tour Masters\nRome, Italy\nClay";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.21f, -0.05f, 0.66f);
			
		}
		
		if(torneo==7){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(22, 110, -31);
			
			if(PlayerPrefs.HasKey("spunta7")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Paristour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Roland Garros\nGrand Slam\nParis, France\nClay";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.22f, -0.02f, 0.66f);
			
		}
		
		if(torneo==8){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			// A z of 310 acts as -50 degrees. Tournament 13 reuses both this rotation and this
			// marker position.
			place = Quaternion.Euler(22, 100, 310);
			
			if(PlayerPrefs.HasKey("spunta8")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Londontour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Wimbledon\nGrand Slam\nWimbledon, Great Britain\nGrass";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.22f, -0.08f, 0.66f);
			
		}
		
		if(torneo==9){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(318, 23, -13);
			
			if(PlayerPrefs.HasKey("spunta9")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Torontotour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Coupe Rogers\nATP World Tour Masters\nToronto, Canada\nHard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.19f, -0.06f, 0.66f);
			
		}
		
		if(torneo==10){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(327, 20, 351);
			
			if(PlayerPrefs.HasKey("spunta10")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Cincinnatitour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Western & Southern Open\nATP World Tour Masters\nCincinnati, U.S.A\nHard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.2f, -0.04f, 0.66f);
			
		}
		
		if(torneo==11){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(327, 29, 351);
			
			if(PlayerPrefs.HasKey("spunta11")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("New Yorktour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "US Open\nGrand Slam\nNew York, U.S.A.\nHard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.22f, -0.06f, 0.66f);
			
		}
		
		if(torneo==12){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			// Quaternion.Euler accepts angles past 360, so 383 and 371 act as 23 and 11 degrees.
			place = Quaternion.Euler(383, -130, 371);
			
			if(PlayerPrefs.HasKey("spunta12")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Paris Bercytour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Shanghai Rolex Masters\nATP World Tour Masters\nShanghai, China\nIndoor Hard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.24f, -0.04f, 0.66f);
			
		}
		
		// Like the others, this branch locks tournament 13 by its own spunta13 key. OnClick also
		// requires spunta1 to spunta12.
		if(torneo==13){
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = false ;
			
			place = Quaternion.Euler(22, 100, 310);
			
			if(PlayerPrefs.HasKey("spunta13")){
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("NGUI/Examples/Orc Skin") ; 
				accessotorneo = false;
			}else{
				(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).shader = Shader.Find("Unlit/Transparent Colored") ; 
				accessotorneo = true;
			}
			
			(GameObject.FindGameObjectWithTag("spunta").GetComponent(typeof (UITexture)) as UITexture).mainTexture = Resources.Load("Mastertour") as Texture;
			
			(GameObject.FindGameObjectWithTag("labelsurface").GetComponent(typeof (UILabel)) as UILabel).text = "Barclays ATP World Tour\nFinals\nLondon, England\nIndoor Hard";
			
			
			yield return new WaitForSeconds(1);
			
			(GameObject.FindGameObjectWithTag("place").GetComponent(typeof (UITexture)) as UITexture).enabled = true ;
			GameObject.FindGameObjectWithTag("place").transform.localPosition = new Vector3(-0.22f, -0.08f, 0.66f);
			
		}
		
	}
	
	/// <summary>
	/// Looks up the world object by tag and moves its rotation a speed fraction toward place each
	/// frame. A speed of 1 would snap in one frame, and 0 would never move.
	/// </summary>
	public void Update () {
		GameObject.FindGameObjectWithTag("world").transform.rotation = Quaternion.Lerp(GameObject.FindGameObjectWithTag("world").transform.rotation , place, speed); 
	}
	
	/// <summary>
	/// Click handler that returns IEnumerator so it can wait before loading or before hiding
	/// labelmaster.
	/// </summary>
	public IEnumerator OnClick(){
		
		if(!fermapulsanti){
			
			// The lock is taken before the access check. A click on a blocked tournament, or one
			// that only shows labelmaster, still leaves further clicks ignored until Start runs
			// again.
			fermapulsanti = true;
			
		// A tournament whose spunta key exists is refused here, and nothing else happens.
		if(!accessotorneo) yield break;
		
		if(torneo  == 13){
			
			// All twelve keys must exist. If even one is missing, for example spunta7, the else
			// branch shows labelmaster instead of loading.
			if(PlayerPrefs.HasKey("spunta1") && PlayerPrefs.HasKey("spunta2") && PlayerPrefs.HasKey("spunta3") && PlayerPrefs.HasKey("spunta4") && PlayerPrefs.HasKey("spunta5") && 
			PlayerPrefs.HasKey("spunta6") && PlayerPrefs.HasKey("spunta7") && PlayerPrefs.HasKey("spunta8") && PlayerPrefs.HasKey("spunta9") && PlayerPrefs.HasKey("spunta10") && 
			PlayerPrefs.HasKey("spunta11") && PlayerPrefs.HasKey("spunta12")){
				
				// Writes "Tour" again right before the scene change.
				PlayerPrefs.SetInt("Tour", torneo);
				
				EMTransition.gameObject.SetActive(true);
				// Gives the transition object 0.5 seconds before LoadLevel replaces the scene.
				yield return new WaitForSeconds(0.5f);
				Application.LoadLevel ("Tennis Tour");
				
			}else{
				
				// Shows labelmaster, then hides it two seconds later; the click lock stays set
				// afterwards.
				labelmaster.active = true;
				
				yield return new WaitForSeconds(2f);
				
				labelmaster.active = false;
			}
			
		}else{
			
			// Any tournament other than 13 needs only the access check above before loading.
			PlayerPrefs.SetInt("Tour", torneo);
				
				EMTransition.gameObject.SetActive(true);
				yield return new WaitForSeconds(0.5f);
				Application.LoadLevel ("Tennis Tour");
			
		}
		
		}
	}
}
