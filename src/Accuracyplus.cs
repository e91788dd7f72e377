/*
 * Plus button for accuracy: it spends one AP to add one to Accuracy, then sets the bar's fill to
 * (Accuracy+Baseaccuracy)/100, refreshes the label and saves both.
 */
using UnityEngine;

[System.Serializable]
public class Accuracyplus : MonoBehaviour
{
	public GameObject energyBar;

	public void Start ()
	{
		((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount= (Abilitypoint.Accuracy+Abilitypoint.Baseaccuracy)/100;
	}

	public void OnClick ()
	{

		// At least one point must be left and Accuracy must be at most 99. For example, 99 becomes
		// 100, and further clicks then do nothing.
		if (Abilitypoint.AP>=1 && Abilitypoint.Accuracy<=99)
		{
			Abilitypoint.AP=Abilitypoint.AP-1;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text=Abilitypoint.AP.ToString();
			Abilitypoint.Accuracy=Abilitypoint.Accuracy+1;
			((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy+Abilitypoint.Baseaccuracy)/100;
			// Saved at once, so Abilitypoint.Awake loads the points as they were left.
			PlayerPrefs.SetInt("AP",Abilitypoint.AP);
			PlayerPrefs.SetFloat("Accuracy",Abilitypoint.Accuracy);
		}


	}

}
