/*
 * Keeps score for a match of up to three sets between side 0 (labels tagged as cpu) and side 1
 * (labels tagged as player), with all match state held in static fields. Start fills the
 * scoreboard labels, names and flag sprites from PlayerPrefs, choosing the exhibition keys when
 * Exhibition.exhibition is set, then calls powerplop to write attack and defence ratings for both
 * teams back into PlayerPrefs. Each frame, Update first enables a winner component once enough
 * sets are won, then runs whichever of set1, set2 or set3 the three flags select. Those methods
 * copy the rally counters from Dentro0 and Dentro1, decide when a set is over, zero the counters
 * and move the flags on to the next set.
 */
using UnityEngine;

 /// <summary>
 /// The flags set01, set02 and set03 are meant to have exactly one true at a time; set3 clears the
 /// last one, after which Update runs no set method at all. Nothing in this class puts the statics
 /// back to their starting values.
 /// </summary>
 [System.Serializable]
public class Score : MonoBehaviour 
{
	
	/// <summary>
	/// Latest point counts copied from the rally counters by the set methods, index 0 for the side
	/// whose labels are tagged cpu and 1 for the player side.
	/// </summary>
	public static int punto0 = 0;
	public static int punto1 = 0;
	public static bool onservice = true;
	/// <summary>
	/// Current-set selector read by Update; set01 starts true so the first frame runs set1.
	/// </summary>
	public static bool set01 = true;
	public static bool set02;
	public static bool set03;
	/// <summary>
	/// Sets won per side; set2 and set3 raise these from 1 to 2, or from 0 to 1, and Update
	/// compares them with Labelsets.sets.
	/// </summary>
	public static int setn0 = 0;
	public static int setn1 = 0;
	/// <summary>
	/// Must carry both Winner0 and Winner1, or GetComponent returns null and setting enabled in
	/// Update throws.
	/// </summary>
	public GameObject scoreboard;
	
	
	virtual public void Start ()
	{	
		// Labelsets.sets is overwritten only when a "Set" preference exists; otherwise it keeps
		// whatever value it already holds.
		if(PlayerPrefs.HasKey("Set")==true)
			Labelsets.sets = PlayerPrefs.GetInt("Set");
		
		// Each label is found by tag, so a tag missing from the scene makes FindGameObjectWithTag
		// return null and Start throw here. Set counts are drawn once here and not redrawn
		// anywhere in this class.
		GameObject.FindGameObjectWithTag("1setplayer").GetComponent<UILabel>().text=setn1.ToString();
		
		GameObject.FindGameObjectWithTag("1setcpu").GetComponent<UILabel>().text=setn0.ToString();
		
		// The bracketed hex prefix colours the point text in the label's markup; this class writes
		// the points to the labels only here.
		GameObject.FindGameObjectWithTag("punticpu").GetComponent<UILabel>().text="[99ff00]"+punto0;
		
		GameObject.FindGameObjectWithTag("puntiplayer").GetComponent<UILabel>().text="[99ff00]"+punto1;
		
		
		// TUTTO QUELLO INERENTE AL MATCH REALE
		
		if(!Exhibition.exhibition){
			
		// Normal matches read names and flag sprite names from the plain keys; the exhibition
		// branch below reads the same data from keys ending in "exh".
		GameObject.FindGameObjectWithTag("nomeplayer").GetComponent<UILabel>().text=PlayerPrefs.GetString("nomeplayer");
		
		GameObject.FindGameObjectWithTag("nomecpu").GetComponent<UILabel>().text=PlayerPrefs.GetString("nomecpu");
		
		GameObject.FindGameObjectWithTag("bandierapl").GetComponent<UISprite>().spriteName=PlayerPrefs.GetString("teampl");
		
		GameObject.FindGameObjectWithTag("bandieraop").GetComponent<UISprite>().spriteName=PlayerPrefs.GetString("teamop");
		}
		
		
		// TUTTO QUELLO INERENTE ALL'EXHIBITION
		
		
		else{
		GameObject.FindGameObjectWithTag("nomeplayer").GetComponent<UILabel>().text=PlayerPrefs.GetString("nomeplayerexh");
		
		GameObject.FindGameObjectWithTag("nomecpu").GetComponent<UILabel>().text=PlayerPrefs.GetString("nomecpuexh");
		
		GameObject.FindGameObjectWithTag("bandierapl").GetComponent<UISprite>().spriteName=PlayerPrefs.GetString("teamplexh");
		
		GameObject.FindGameObjectWithTag("bandieraop").GetComponent<UISprite>().spriteName=PlayerPrefs.GetString("teamopexh");
		
		
		}
		
		// Runs after the team keys are on screen and reads the same keys, so the ratings written
		// match the flags shown.
		powerplop();
		
	}
	
	/// <summary>
	/// Looks up the selected team string for each side in a fixed table of sixteen teams and stores
	/// its rating as attackpl/defencepl or attackop/defenceop; both sides and both modes share the
	/// same table. A team string that matches no entry writes nothing, leaving whatever rating was
	/// stored before.
	/// </summary>
	virtual public void powerplop(){
		
		// TUTTO QUELLO INERENTE AL MATCH REALE
		
		if(!Exhibition.exhibition){
		
		// PLAYER TEAM //
		if(PlayerPrefs.GetString("teampl")=="1brasil")
		{
			// For example "1brasil" gives attack 0.50 and defence 0.40; the checks are separate
			// ifs, but the strings are distinct, so at most one matches per side.
			PlayerPrefs.SetFloat("attackpl",0.50f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teampl")=="2croatia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.10f);
		}
		if(PlayerPrefs.GetString("teampl")=="3france")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teampl")=="4argentina")
		{
			PlayerPrefs.SetFloat("attackpl",0.10f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teampl")=="5spain")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teampl")=="6nederland")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teampl")=="7germany")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.50f);
		}
		if(PlayerPrefs.GetString("teampl")=="8australia")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teampl")=="9colombia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teampl")=="10portugal")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teampl")=="11japan")
		{
			PlayerPrefs.SetFloat("attackpl",0.10f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teampl")=="12england")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teampl")=="13italy")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teampl")=="14romania")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.10f);
		}
		if(PlayerPrefs.GetString("teampl")=="15usa")
		{
			PlayerPrefs.SetFloat("attackpl",0.50f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teampl")=="16russia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		
		// OP TEAM //
		if(PlayerPrefs.GetString("teamop")=="1brasil")
		{
			// Same values as the player table, written to the opponent keys, so a team gets
			// identical ratings on either side.
			PlayerPrefs.SetFloat("attackop",0.50f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamop")=="2croatia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.10f);
		}
		if(PlayerPrefs.GetString("teamop")=="3france")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamop")=="4argentina")
		{
			PlayerPrefs.SetFloat("attackop",0.10f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamop")=="5spain")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamop")=="6nederland")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamop")=="7germany")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.50f);
		}
		if(PlayerPrefs.GetString("teamop")=="8australia")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamop")=="9colombia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamop")=="10portugal")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamop")=="11japan")
		{
			PlayerPrefs.SetFloat("attackop",0.10f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamop")=="12england")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamop")=="13italy")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamop")=="14romania")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.10f);
		}
		if(PlayerPrefs.GetString("teamop")=="15usa")
		{
			PlayerPrefs.SetFloat("attackop",0.50f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamop")=="16russia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		
		
		}
		
		
		// TUTTO QUELLO INERENTE ALL'EXHIBITION
		
		
		else{
		
		// PLAYER TEAM //
		if(PlayerPrefs.GetString("teamplexh")=="1brasil")
		{
			// Exhibition copy of the table above, keyed on "teamplexh" but writing the same
			// attackpl and defencepl keys as a normal match.
			PlayerPrefs.SetFloat("attackpl",0.50f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="2croatia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.10f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="3france")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="4argentina")
		{
			PlayerPrefs.SetFloat("attackpl",0.10f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="5spain")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="6nederland")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="7germany")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.50f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="8australia")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="9colombia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.40f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="10portugal")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="11japan")
		{
			PlayerPrefs.SetFloat("attackpl",0.10f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="12england")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="13italy")
		{
			PlayerPrefs.SetFloat("attackpl",0.40f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="14romania")
		{
			PlayerPrefs.SetFloat("attackpl",0.30f);
			PlayerPrefs.SetFloat("defencepl",0.10f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="15usa")
		{
			PlayerPrefs.SetFloat("attackpl",0.50f);
			PlayerPrefs.SetFloat("defencepl",0.20f);
		}
		if(PlayerPrefs.GetString("teamplexh")=="16russia")
		{
			PlayerPrefs.SetFloat("attackpl",0.20f);
			PlayerPrefs.SetFloat("defencepl",0.30f);
		}
		
		// OP TEAM //
		if(PlayerPrefs.GetString("teamopexh")=="1brasil")
		{
			// Exhibition opponent ratings, again stored in the shared attackop and defenceop keys.
			PlayerPrefs.SetFloat("attackop",0.50f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="2croatia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.10f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="3france")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="4argentina")
		{
			PlayerPrefs.SetFloat("attackop",0.10f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="5spain")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="6nederland")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="7germany")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.50f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="8australia")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="9colombia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.40f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="10portugal")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="11japan")
		{
			PlayerPrefs.SetFloat("attackop",0.10f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="12england")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="13italy")
		{
			PlayerPrefs.SetFloat("attackop",0.40f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="14romania")
		{
			PlayerPrefs.SetFloat("attackop",0.30f);
			PlayerPrefs.SetFloat("defenceop",0.10f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="15usa")
		{
			PlayerPrefs.SetFloat("attackop",0.50f);
			PlayerPrefs.SetFloat("defenceop",0.20f);
		}
		if(PlayerPrefs.GetString("teamopexh")=="16russia")
		{
			PlayerPrefs.SetFloat("attackop",0.20f);
			PlayerPrefs.SetFloat("defenceop",0.30f);
		}
		
		}
		
	}
	
	/// <summary>
	/// Win checks come before the set logic, so a set won in this frame shows its winner component
	/// on the next frame.
	/// </summary>
	virtual public void Update ()
	{
		
		// Labelsets.sets of 1 means one set wins and 3 means two; any other value never enables a
		// winner.
		if(Labelsets.sets==1 && setn1==1)
			scoreboard.GetComponent<Winner1>().enabled=true;
		
		if(Labelsets.sets==3 && setn1==2)
			scoreboard.GetComponent<Winner1>().enabled=true;
		
		if(Labelsets.sets==1 && setn0==1)
			scoreboard.GetComponent<Winner0>().enabled=true;
		
		if(Labelsets.sets==3 && setn0==2)
			scoreboard.GetComponent<Winner0>().enabled=true;
		
		// SET 1 //
		
		if(set01==true && set02==false && set03==false)
		{
		// A set method that ends its set flips the flags before the next check, so set2 (or set3)
		// also runs in this same frame on counters already zeroed, and punto0/punto1 drop to 0 at
		// once.
		set1();
		}
		
		// SET 2 //
		
		if(set01==false && set02==true && set03==false)
			set2();
		
		// SET 3 //
		
		if(set01==false && set02==false && set03==true)
		{
		// After set3 clears set03, all three flags are false and none of these branches run again.
		set3();
		}
		
	}
	

	/// <summary>
	/// First set, played to 21 with a two-point margin. The clean-win checks cover 21 against 19 or
	/// less; the block below covers longer sets once the gap is exactly 2.
	/// </summary>
	virtual public void set1()
	{
		
		var punti0 = Dentro0.counter0;
		var punti1 = Dentro1.counter1;
		punto0=punti0;
		punto1=punti1;
		
		// At 21-19 this block and the one below both fire, which does no harm in set1 because both
		// assign 1 rather than add.
		if(punti0==21 && punti1<=19)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		setn0=1;
		set01 = false;
		set02 = true;
		}
		
		if(punti1==21 && punti0<=19)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		setn1=1;
		set01 = false;
		set02 = true;
		}
		
		if(punti0>=21 || punti1>=21)
		{
			// Tested every frame, so a 22-21 score waits; at 23-21 the gap is 2 and side 0 takes
			// the set. Scores such as 21-20 or 20-21 never end the set here.
			if(Mathf.Abs(punti0-punti1)==2)
			{
			// With a gap of exactly 2, >= acts the same as >, picking the leader.
			if(punti0 >=punti1)
			{
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			setn0=1;
			set01 = false;
			set02 = true;
			}				
		else {
			
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			setn1=1;
			set01 = false;
			set02 = true;
			
		}
			}
		
		}
		
	} 
	
	/// <summary>
	/// Second set, with the same 21-point rules as set1, but the winner's set count is raised
	/// instead of assigned.
	/// </summary>
	virtual public void set2()
	{
		
		var punti0 = Dentro0.counter0;
		var punti1 = Dentro1.counter1;
		punto0=punti0;
		punto1=punti1;
		
		if(punti0==21 && punti1<=19)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		
		// If side 0 also won set1 this makes 2, a 2-0 match; if side 1 won it, setn0 is still 0
		// from the start and becomes 1, leaving 1-1 for the decider.
		if(setn0==1)
		setn0=2;
		else
		setn0=1;	
		
		set02 = false;
		set03 = true;
		}
		
		if(punti1==21 && punti0<=19)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		
		if(setn1==1)
		setn1=2;
		else
		setn1=1;
		
		set02 = false;
		set03 = true;
		}
		
		// Skipped once a clean win above has ended the set, so the set is counted once.
		if((punti0>=21 || punti1>=21) && set02)
		{
			if(Mathf.Abs(punti0-punti1)==2)
			{
			if(punti0 >=punti1)
			{
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			
			if(setn0==1)
			setn0=2;
			else
			setn0=1;	
			
			set02 = false;
			set03 = true;
			}				
		else {
			
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			
			if(setn1==1)
			setn1=2;
			else
			setn1=1;
			
			set02 = false;
			set03 = true;
			}
			}
		
		}
		
	} 
	
	/// <summary>
	/// Deciding set, played to 15 with the same two-point margin; clearing set03 here ends all set
	/// handling.
	/// </summary>
	virtual public void set3()
	{
		
		var punti0 = Dentro0.counter0;
		var punti1 = Dentro1.counter1;
		punto0=punti0;
		punto1=punti1;
		
		// 15 against 13 or less is a clean win; for example 15-14 falls through to the block below
		// and ends at 16-14.
		if(punti0==15 && punti1<=13)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		if(setn0==1)
		setn0=2;
		else
		setn0=1;
		set03 = false;
		}
		
		if(punti1==15 && punti0<=13)
		{
		Dentro0.counter0 = 0;
		Dentro1.counter1 = 0;
		if(setn1==1)
		setn1=2;
		else
		setn1=1;
		set03 = false;
		}
		
		// The set03 guard plays the same role as set02 in set2, so a clean win is not counted
		// twice.
		if((punti0>=15 || punti1>=15) && set03)
		{
			if(Mathf.Abs(punti0-punti1)==2)
			{
			if(punti0 >=punti1)
			{
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			if(setn0==1)
			setn0=2;
			else
			setn0=1;
			set03 = false;
			}				
		else {
			Dentro0.counter0 = 0;
			Dentro1.counter1 = 0;
			if(setn1==1)
			setn1=2;
			else
			setn1=1;
			set03 = false;
			}
			}
		}
	}
}
