/*
 * Resets saved progress when clicked: it clears the stored PlayerPrefs keys, restores the starting
 * tour, round and rank, resets the static ability values on Abilitypoint, then hides the check
 * object.
 */
using UnityEngine;

//Classe per resettare i dati
[System.Serializable]
public class Yes : MonoBehaviour
{
	public GameObject check;
	//Aggiunto temporaneamente per resettare i dati
	public virtual void OnClick ()
	{
		PlayerPrefs.DeleteKey("Name");
		
		// Tour, Round and Rank are written back as 1, 0 and 100 rather than deleted.
		PlayerPrefs.SetInt("Tour",1);
		PlayerPrefs.SetInt("Round",0);
		PlayerPrefs.SetInt("Rank",100);
		PlayerPrefs.DeleteKey("Player");
		PlayerPrefs.DeleteKey("Outfit");
		PlayerPrefs.DeleteKey("AP");
		PlayerPrefs.DeleteKey("APmax");
		PlayerPrefs.DeleteKey("Accuracy");
		PlayerPrefs.DeleteKey("Strength");
		PlayerPrefs.DeleteKey("Speed");
		PlayerPrefs.DeleteKey("Racpow");
		PlayerPrefs.DeleteKey("Racacc");
		// The static values are reset too, since deleting the prefs alone leaves these in-memory
		// fields unchanged.
		Abilitypoint.AP  = 10;
		Abilitypoint.APmax = 10;
		Abilitypoint.Accuracy = 0;
		Abilitypoint.Strength = 0;
		Abilitypoint.Speed = 0;
		Abilitypoint.Racpow = 0;
		Abilitypoint.Racacc = 0;
		
		PlayerPrefs.DeleteKey("spunta1");
		PlayerPrefs.DeleteKey("spunta2");
		PlayerPrefs.DeleteKey("spunta3");
		PlayerPrefs.DeleteKey("spunta4");
		PlayerPrefs.DeleteKey("spunta5");
		PlayerPrefs.DeleteKey("spunta6");
		PlayerPrefs.DeleteKey("spunta7");
		PlayerPrefs.DeleteKey("spunta8");
		PlayerPrefs.DeleteKey("spunta9");
		PlayerPrefs.DeleteKey("spunta10");
		PlayerPrefs.DeleteKey("spunta11");
		PlayerPrefs.DeleteKey("spunta12");
		PlayerPrefs.DeleteKey("spunta13");
		
		// Hides check once every key has been cleared.
		NGUITools.SetActive(check,false);
	}
}
