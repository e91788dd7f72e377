using UnityEngine;

/// <summary>
/// Persists across scene loads and carries the match setup; the static flags let other scripts
/// drive hosting and serve resets.
/// </summary>
public class Connect : MonoBehaviour {
public  bool done;
public string connectToIP = "127.0.0.1";
public string connectPort = "25000";
public int portconverted = 25000;
public static bool Client;
public static bool Server;
public Transform playerPrefab0;
public Transform playerPrefab1;
public Transform ball;
public static bool start;
private bool refreshing;
private HostData[] hostData;
private string gameName = "First Person Tennis";
public static bool serverstart;

void Awake()
{DontDestroyOnLoad(this);
Application.targetFrameRate=60;
}

public void Serverbutton(){
Application.LoadLevel("Tennis Connection Courts");

}
public void Clientbutton(){
	
	// RequestHostList is asynchronous, so the poll right after it may still be empty; a second
	// press then finds hosts.
	MasterServer.RequestHostList(gameName);
	if (MasterServer.PollHostList().Length > 0)
		hostData = MasterServer.PollHostList();
	
 // Hosts are tried in turn until one connects; with no hosts, hostData stays null and nothing happens.
 if (hostData != null)
	{
		for (var i = 0; i < hostData.Length; i++)
			if (Network.Connect(hostData[i]) == NetworkConnectionError.NoError) break;
	}	
}
public void IPbutton(){
done=true;
}
public void Portbutton(){
done=false;
}

// Update is called once per frame
void Update () {
// Hosting is started from here once another script sets serverstart, then the flag is cleared so
// it runs once.
if(serverstart==true){
	// int.Parse throws on a non-numeric port string, so connectPort must hold digits only.
	portconverted=int.Parse(connectPort);
	
	bool useNat = !Network.HavePublicAddress();
	// One connection only: a two-player match. NAT punch-through is used when the machine lacks a
	// public address.
	Network.InitializeServer(1,portconverted,useNat );
	
	// The game name must match the one Clientbutton asks the master server for, or clients never
	// see this host.
	MasterServer.RegisterHost(gameName, "ServerName", "ServerDescription");
	Application.LoadLevel("Tennis Connection 1");
	
	serverstart=false;
	}
}

/// <summary>
/// Readies both players for a serve: clears hit flags, parks the ball without gravity or spin, and
/// turns off player colliders.
/// </summary>
public void stopmovementonserve0 (){


	
		Effetto.colpita0=false;
		Effetto.colpita1=false;
		
	if (GameObject.FindWithTag("Male00")!=null){
		GameObject.FindWithTag("Male00").animation["serve1"].layer=1;
		}
		
      if (GameObject.FindWithTag("Ball(Clone)")!=null){
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity=false;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity=Vector3.zero;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation=Quaternion.identity;
		}
		
		
		 if (GameObject.FindWithTag("Player1m(Clone)")!=null){
		(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Charge1m") as Behaviour).enabled=true;
		(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;
		}
		
		   if (GameObject.FindWithTag("Player0m(Clone)")!=null){
		(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Charge0m") as Behaviour).enabled=true;
		(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		
		}
		
// On the client, Player0m is looked up without a null check, so it must exist when this runs.
if(Network.isClient==true){(GameObject.FindWithTag("Player0m(Clone)").GetComponent("CharacterController") as Collider).enabled=false;}
		
		}
		
/// <summary>
/// Same reset as stopmovementonserve0, but sets the serve layer on Male01 and, on the server, turns
/// off Player1m's controller collider.
/// </summary>
public	void stopmovementonserve1 (){
	
	

	
	
		Effetto.colpita0=false;
		Effetto.colpita1=false;
		
		 if (GameObject.FindWithTag("Male01")!=null){
		GameObject.FindWithTag("Male01").animation["serve1"].layer=1;
		}

      if (GameObject.FindWithTag("Ball(Clone)")!=null){
		GameObject.FindWithTag("Ball(Clone)").rigidbody.useGravity=false;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.velocity=Vector3.zero;
		GameObject.FindWithTag("Ball(Clone)").rigidbody.rotation=Quaternion.identity;
		}
	
		
		if (GameObject.FindWithTag("Player1m(Clone)")!=null){
			if(Network.isServer==true){(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Charge1m") as Behaviour).enabled=true;}
			if(Network.isClient==true){(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Charge1m") as Behaviour).enabled=true;}
		(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
		GameObject.FindWithTag("Player1m(Clone)").collider.enabled=false;}
     if (GameObject.FindWithTag("Player0m(Clone)")!=null){
		(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Charge0m") as Behaviour).enabled=true;
		(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
		GameObject.FindWithTag("Player0m(Clone)").collider.enabled=false;
		}
		// Unchecked lookup: Player1m must exist on the server when this runs.
		if(Network.isServer==true){(GameObject.FindWithTag("Player1m(Clone)").GetComponent("CharacterController") as Collider).enabled=false;}
		}

//this function set the position of ball and players at the starting of the level7 according if they are server or client

public void OnLevelWasLoaded (int level) {
//if need to change the level
if (level == 7) {

// Levels 7 and 8 are Player1m serves and levels 9 and 10 are Player0m serves; each level uses its
// own fixed spots.
stopmovementonserve1();

//if player is client
if(Network.isClient==true){
	//at the first level
	if(start==false){
	//set serve
	Charge0m.anim0=0;
	

	 (GameObject.FindWithTag("Player0m(Clone)").GetComponent("Servizio0m") as Behaviour).enabled=false; 
	

	(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
  
	// The client's own player is placed only on the first level (start false); later loads keep
	// its position.
	GameObject.FindWithTag("Player0m(Clone)").transform.position=new Vector3(1948.088f,75f,2150.819f);}
	
if (start==true){ 
	 (GameObject.FindWithTag("Player0m(Clone)").GetComponent("Servizio0m") as Behaviour).enabled=false; 
	// start is cleared after its first use, so the next load of level 7 counts as a first serve.
	start=false;
}
	
	
	
	
	}

//if player is server
if(Network.isServer==true){

//at the first level
if(start==false){
Charge1m.anim1=0;
	
 (GameObject.FindWithTag("Player1m(Clone)").GetComponent("Servizio1m") as Behaviour).enabled=true;

	//parameters for ball
	(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
 Servizio1m.lancio=1;
 Servizio1m.lunch=true;
 Effetto.posball=1;
  // The ball sits just below and about 1.1 units in front of the server's player so the toss
  // starts from the hand.
  GameObject.FindWithTag("Ball(Clone)").transform.position=new Vector3(1943.674f,74.89603f,2175.4f);
	GameObject.FindWithTag("Player1m(Clone)").transform.position=new Vector3(1943.674f,75f,2176.5f);
}
	if (start==true){ 
	 (GameObject.FindWithTag("Player1m(Clone)").GetComponent("Servizio1m") as Behaviour).enabled=true; 
	start=false;
}
}
}


	


// Level 8 repeats level 7 from the other side of the centre line, about 4.2 units sideways, and
// places players every time.
if (level == 8) {

stopmovementonserve1();
//if player is client
if(Network.isClient==true){
	//set serve
	Charge0m.anim0=0;
	

	 (GameObject.FindWithTag("Player0m(Clone)").GetComponent("Servizio0m") as Behaviour).enabled=false; 
	

	(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
	GameObject.FindWithTag("Player0m(Clone)").transform.position=new Vector3(1942.009f,75f,2150.819f);
	}

//if player is server
if(Network.isServer==true){



Charge1m.anim1=0;
	
 (GameObject.FindWithTag("Player1m(Clone)").GetComponent("Servizio1m") as Behaviour).enabled=true;

	//paramaters for ball
	(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
 Servizio1m.lancio=1;
 Servizio1m.lunch=true;
 Effetto.posball=1;
 GameObject.FindWithTag("Ball(Clone)").transform.position=new Vector3(1946.18f,74.89603f,2175.4f);
	GameObject.FindWithTag("Player1m(Clone)").transform.position=new Vector3(1946.18f,75f,2176.5f);
}
}


	


// Here the client serves: the ball is placed by the server near the client's spot, 1.1 units ahead
// of it.
if (level == 9) {

stopmovementonserve0();
//if player is client
if(Network.isClient==true){


	//assing anim so if it is not the first game player start from  topressserve situation where the charge script has anim0=0
	Charge0m.anim0=0;
	

	 (GameObject.FindWithTag("Player0m(Clone)").GetComponent("Servizio0m") as Behaviour).enabled=true; 
	//paramters for ball
(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
	Servizio0m.lancio=1;
 Servizio0m.lunch=true;
GameObject.FindWithTag("Player0m(Clone)").transform.position=new Vector3(1946.142f,75f,2149.3f);
	}

//if player is server
if(Network.isServer==true){

Charge1m.anim1=0; 
	
 (GameObject.FindWithTag("Player1m(Clone)").GetComponent("Servizio1m") as Behaviour).enabled=false; 
	//parameters for ball
	(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
 Effetto.posball=1;
 GameObject.FindWithTag("Ball(Clone)").transform.position=new Vector3(1946.142f,74.89603f,2150.4f);
	GameObject.FindWithTag("Player1m(Clone)").transform.position=new Vector3(1942.219f,75f,2176.5f);
}
}

if (level == 10) {

stopmovementonserve0();
//if player is client
if(Network.isClient==true){


	//assing anim so if it is not the first game player start from  topressserve situation where the charge script has anim0=0
	Charge0m.anim0=0;
	

	 (GameObject.FindWithTag("Player0m(Clone)").GetComponent("Servizio0m") as Behaviour).enabled=true; 
	//paramters for ball
	(GameObject.FindWithTag("Player0m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
Servizio0m.lancio=1;
 Servizio0m.lunch=true;
GameObject.FindWithTag("Player0m(Clone)").transform.position=new Vector3(1944.142f,75f,2149.3f);
	}

//if player is server
if(Network.isServer==true){

Charge1m.anim1=0; 
	
 (GameObject.FindWithTag("Player1m(Clone)").GetComponent("Servizio1m") as Behaviour).enabled=false; 
	//parameters for ball
	(GameObject.FindWithTag("Player1m(Clone)").GetComponent("Lookmulti") as Behaviour).enabled=true;
 Effetto.posball=1;
 GameObject.FindWithTag("Ball(Clone)").transform.position=new Vector3(1944.142f,74.89603f,2150.4f);
	GameObject.FindWithTag("Player1m(Clone)").transform.position=new Vector3(1948.219f,75f,2176.5f);
}
}




}


/// <summary>
/// Both spawn methods clear start; the connect callbacks set it true just before calling them.
/// </summary>
public void Spawnplayer0 () {
	Transform robjectPhysical = (Transform)Network.Instantiate(playerPrefab0, playerPrefab0.transform.position, playerPrefab0.transform.rotation, 0);
// What is spawned here is kept through the match scene's load, as Connect keeps itself.
DontDestroyOnLoad(robjectPhysical);
start=false;

}

public void Spawnplayer1 () {
// The server creates the ball as well as its player, so exactly one networked ball exists.
Transform robjectBall = (Transform)Network.Instantiate(ball, ball.transform.position, ball.transform.rotation, 0);
	Transform robject1 = (Transform)Network.Instantiate(playerPrefab1, playerPrefab1.transform.position, playerPrefab1.transform.rotation, 0);
DontDestroyOnLoad(robjectBall);
DontDestroyOnLoad(robject1);

start=false;
}



//when is client switch level and spawn player0
public void OnConnectedToServer(){

// The menu music object is removed before the match scene loads.
Destroy( GameObject.FindGameObjectWithTag("audio"));
	start=true;

Spawnplayer0();
Application.LoadLevel("Tennis Multi Serve1p");
	
}

//when is server switch level and spawn player1
public void OnPlayerConnected (NetworkPlayer player) {

Destroy( GameObject.FindGameObjectWithTag("audio"));
	start=true;
Spawnplayer1();
Application.LoadLevel("Tennis Multi Serve1p");
	}
}
