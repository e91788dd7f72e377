using UnityEngine;

[System.Serializable]
public
class Tutorial_2B_Playerscript : MonoBehaviour {
	////Movement of the 2 Players
	public virtual void Awake ()
	{
		// Only the owner moves this object; remote copies follow OnSerializeNetworkView.
		if (!networkView.isMine)
		{
			enabled = false;
		}
	}
	
	public virtual void Update ()
	{
		if (networkView.isMine)
		{
			var movement = new Vector3 (Input.GetAxis ("Horizontal"), 0, Input.GetAxis ("Vertical"));
			var speed = 5;
			transform.Translate (speed * movement * Time.deltaTime);
		}
	}
	
	////Send the location of the player
	public virtual void OnSerializeNetworkView (BitStream stream, NetworkMessageInfo info)
	{
		// The owner writes its position and the other peer overwrites its copy with it.
		if (stream.isWriting)
		{
			var pos = transform.position;
			stream.Serialize (ref pos); //send the position
		}
		else
		{
			var pos = Vector3.zero;
			stream.Serialize (ref pos); //receive the position
			transform.position = pos;
		}
	}
}
