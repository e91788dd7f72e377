/*
 * Hides the ball's renderer on wake whenever this instance runs as a network server or client, and
 * caches the transform in Start.
 */
using UnityEngine;

[System.Serializable]
public class Ballnetworkfollow : MonoBehaviour
{
	 private Transform myTransform;

	 public void Awake ()
	 {
		        if(Network.isServer==true) renderer.enabled=false;
		        if(Network.isClient==true)  renderer.enabled=false;
	 }

	 public void Start ()
	 {
		 myTransform = transform;
	 }

	public void Update ()
	{
	}
}
