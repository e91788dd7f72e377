/*
 * When a network player disconnects, it removes that player's buffered RPCs in group 0 and
 * destroys the objects they own.
 */
using UnityEngine;

[System.Serializable]
public class AvatarControl : MonoBehaviour
{


	public void OnLoaded ()
	{
	}

	public void Update ()
	{
	}

	public void OnPlayerDisconnected ( NetworkPlayer player)
	{
		Network.RemoveRPCs(player, 0);
		Network.DestroyPlayerObjects(player);
	}
}
