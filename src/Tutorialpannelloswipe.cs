/*
 * Component carrying only the public integer offf, set in the Inspector.
 */
using UnityEngine;

[System.Serializable]
public class Tutorialpannelloswipe : MonoBehaviour {
	
	
	
	public int offf;

}
