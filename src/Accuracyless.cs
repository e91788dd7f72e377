/*
 * Minus button for accuracy: it takes one from Accuracy and returns the point to AP, then
 * refreshes the points label and the bar, and saves both.
 */
using UnityEngine;

[System.Serializable]
public class Accuracyless : MonoBehaviour
{
	public GameObject energyBar;

	public void Start ()
	{
		((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount= (Abilitypoint.Accuracy+Abilitypoint.Baseaccuracy)/100;
	}

	public void OnClick ()
	{
		// A refund needs AP to differ from APmax and Accuracy to be nonzero. With AP already at
		// APmax, or no accuracy spent, a click does nothing.
		if (Abilitypoint.APmax!=Abilitypoint.AP && Abilitypoint.Accuracy!=0)
		{
			Abilitypoint.AP=Abilitypoint.AP+1;
			((UILabel)GameObject.FindGameObjectWithTag("abilitypoint").GetComponent(typeof(UILabel))).text=Abilitypoint.AP.ToString();
			Abilitypoint.Accuracy=Abilitypoint.Accuracy-1;
			((UISprite)energyBar.GetComponent(typeof(UISprite))).fillAmount = (Abilitypoint.Accuracy+Abilitypoint.Baseaccuracy)/100;
			// Saved at once, so Abilitypoint.Awake loads the points as they were left.
			PlayerPrefs.SetInt("AP",Abilitypoint.AP);
			PlayerPrefs.SetFloat("Accuracy",Abilitypoint.Accuracy);

		}



	}

}
