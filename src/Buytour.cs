/*
 * Starts the tour purchase on click unless the buytour key is saved; when Canbuy isn't 2, it only
 * waits two seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buytour : MonoBehaviour {

	public void OnClick () {
		if(PlayerPrefs.HasKey ("buytour"))
			return;
		this.StartCoroutine(Purchase());
	}

	public IEnumerator Purchase () {
		if(PlayerPrefs.GetInt("Canbuy") == 2){
			Handheld.StartActivityIndicator();
			Unibiller.initiatePurchase("com.domainname.fptenniswt.buytour");
		}else{
			yield return new WaitForSeconds(2);
		}
	}

	public void Main () {
	}
}
