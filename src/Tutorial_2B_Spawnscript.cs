using UnityEngine;

[System.Serializable]
public
class Tutorial_2B_Spawnscript : MonoBehaviour {
	public Transform playerPrefab0;
	public Transform playerPrefab1;
	public Transform ball;

	public virtual void Awake ()
	{
		// Survives level loads so OnLevelWasLoaded can spawn on the match level.
		DontDestroyOnLoad (transform.gameObject);
	}
	
	public virtual void OnServerInitialized ()
	{
	
	}

	public virtual void OnConnectedToServer ()
	{
		// Attention: we have to pass the number to the level by "Application.LoadLevel" and by "OnLevelWasLoaded"
		// the reason for this is that we have ONLY ONE OnLevelWasLoaded in the Spawnscript for all levels
		Application.LoadLevel ("Tennis Multi Serve1p");
	}
		
	public virtual void Spawnplayer0()
	{
		var playersr = (Transform)Network.Instantiate (playerPrefab0, playerPrefab0.transform.position, playerPrefab0.transform.rotation, 0); // "0" = grouping, because currently we dont need it so "0" is allright
	}
	
	public virtual void Spawnplayer1()
	{
		var playersr = (Transform)Network.Instantiate (playerPrefab1, playerPrefab1.transform.position, playerPrefab1.transform.rotation, 0); // "0" = grouping, because currently we dont need it so "0" is allright
		var ballsr = (Transform)Network.Instantiate (ball, ball.transform.position, ball.transform.rotation, 0); // "0" = grouping, because currently we dont need it so "0" is allright	
	}	

	public virtual void OnPlayerConnected (NetworkPlayer player)
	{
	
	}
	
	public virtual void OnLevelWasLoaded (int level)
	{
		// Build index 7. The client spawns player 0, and the server spawns player 1 and the only
		// ball, so each peer owns its own player.
		if (level == 7)
		{
			if (Network.isClient)
			{
				Spawnplayer0();
			}
			
			if (Network.isServer)
			{
				Spawnplayer1();
			}
		}
	}
}
