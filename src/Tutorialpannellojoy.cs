/*
 * Component carrying only the public integer offj, set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Tutorialpannellojoy : MonoBehaviour {
	

	
	public int offj;

}
