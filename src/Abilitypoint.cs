/*
 * Keeps the spendable ability points and the stat values in statics that the plus and minus
 * buttons change. It restores whichever values PlayerPrefs holds on wake, and shows the remaining
 * points on this object's UILabel each frame.
 */
using UnityEngine;

[System.Serializable]
public class Abilitypoint : MonoBehaviour
{
	static public float Accuracy;
	static public float Strength;
	static public float Speed;
	static public float Racpow;
	static public float Racacc;
	static public float Basestrenght;
	static public float Baseaccuracy;
	static public float Basespeed;


	static public int AP = 10;
	static public int APmax = 10;

	public void Awake ()
	{
		// Each value is read only when its key exists, so a first run keeps the defaults, such as
		// 10 for AP and APmax.
		if(PlayerPrefs.HasKey("AP")) AP=PlayerPrefs.GetInt("AP");
    	if(PlayerPrefs.HasKey("APmax")) APmax=PlayerPrefs.GetInt("APmax");
		if(PlayerPrefs.HasKey("Accuracy")) Accuracy=PlayerPrefs.GetFloat("Accuracy");
    	if(PlayerPrefs.HasKey("Strength")) Strength=PlayerPrefs.GetFloat("Strength");
		if(PlayerPrefs.HasKey("Speed")) Speed=PlayerPrefs.GetFloat("Speed");
	}

	public void Update ()
	{
		((UILabel)GetComponent(typeof(UILabel))).text=AP.ToString();
	}
}
