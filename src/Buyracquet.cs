/*
 * Shows or hides the buy-racquet sprite and starts an in-app purchase for the racquet that
 * Racquet.racquet selects. A value n from 2 to 9 maps to the saved key buyracket(n-1) and to the
 * method Purchase(n-1). Update rechecks this every frame: it hides the sprite for racquet 1 or
 * when the racquet's key is saved, and shows it otherwise. OnClick buys only when the Canbuy
 * preference equals 2 and the key is absent. Each Purchase method shows the device activity
 * indicator and then passes its own product id to Unibiller.initiatePurchase.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Buyracquet : MonoBehaviour {

	/// <summary>
	/// Because this method is an iterator, none of its body runs until the returned enumerator is
	/// stepped, for example by a coroutine; whether it buys is decided on that first step.
	/// </summary>
	public IEnumerator OnClick ()
	{
		// Only a Canbuy of exactly 2 allows buying; a missing key reads as 0 and goes to the
		// two-second wait, which ends without doing anything.
		if(PlayerPrefs.GetInt("Canbuy") == 2){
			// Each else binds to the nearest inner if, so a purchase starts only when the key is
			// absent; for example, racquet 3 with no buyracket2 key calls Purchase2, and with the
			// key saved it only hides the sprite.
			if(Racquet.racquet == 2)
				if(PlayerPrefs.HasKey ("buyracket1"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase1();
			if(Racquet.racquet == 3)
				if(PlayerPrefs.HasKey ("buyracket2"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase2();
			if(Racquet.racquet == 4)
				if(PlayerPrefs.HasKey ("buyracket3"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase3();
			if(Racquet.racquet == 5)
				if(PlayerPrefs.HasKey ("buyracket4"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase4();
			if(Racquet.racquet == 6)
				if(PlayerPrefs.HasKey ("buyracket5"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase5();
			if(Racquet.racquet == 7)
				if(PlayerPrefs.HasKey ("buyracket6"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase6();
			if(Racquet.racquet == 8)
				if(PlayerPrefs.HasKey ("buyracket7"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase7();
			if(Racquet.racquet == 9)
				if(PlayerPrefs.HasKey ("buyracket8"))
					GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
				else
					Purchase8();
		}else{
			yield return new WaitForSeconds(2);
		}
	}

	public void Update () {
		// Runs every frame and looks the sprite up by tag each time; racquet values outside 1 to 9
		// leave the sprite as it was.
		if(Racquet.racquet == 1)
			GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
		// Racquet 2 reads key buyracket1, so an unsaved key shows the sprite again even if it was
		// hidden before.
		if(Racquet.racquet == 2)
			if(PlayerPrefs.HasKey ("buyracket1"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 3)
			if(PlayerPrefs.HasKey ("buyracket2"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 4)
			if(PlayerPrefs.HasKey ("buyracket3"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 5)
			if(PlayerPrefs.HasKey ("buyracket4"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 6)
			if(PlayerPrefs.HasKey ("buyracket5"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 7)
			if(PlayerPrefs.HasKey ("buyracket6"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 8)
			if(PlayerPrefs.HasKey ("buyracket7"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
		if(Racquet.racquet == 9)
			if(PlayerPrefs.HasKey ("buyracket8"))
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=false;
			else
				GameObject.FindWithTag ("buyracquet").GetComponent<UISprite>().enabled=true;
	}

	/// <summary>
	/// Starts the device activity indicator before the request; nothing in this class stops it.
	/// </summary>
	public void Purchase1 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket1");
		
	}	
	public void Purchase2 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket2");
		
	}
	public void Purchase3 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket3");
		
	}
	public void Purchase4 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket4");
		
	}
	public void Purchase5 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket5");
		
	}
	public void Purchase6 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket6");
		
	}
	public void Purchase7 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket7");
		
	}
	/// <summary>
	/// Last of the eight purchase methods, reached for racquet 9, whose saved key is buyracket8.
	/// </summary>
	public void Purchase8 () {
		
		Handheld.StartActivityIndicator();
		Unibiller.initiatePurchase("com.domainname.fptenniswt.buyracket8");
		
	}

	public void Main () {
	}
}
