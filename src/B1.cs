using UnityEngine;

[System.Serializable]
public class B1 : MonoBehaviour
{
	 /// <summary>
	 /// Cleared by B3 when that button is tapped.
	 /// </summary>
	 static public bool ub = true;

	public void Update ()
	{

		// The mirror of B3: blue at 0 shows the selected state, at 0.5 the idle state.
		if(ub==true){
			Color selectedColor = guiTexture.color;
			selectedColor.b=0;
			guiTexture.color = selectedColor;
		}

		if(ub==false){
			Color idleColor = guiTexture.color;
			idleColor.b=0.5f;
			guiTexture.color = idleColor;
		}

		if(GameObject.Find("B1").guiTexture.enabled==true){
			Touch touch;
			if (Input.touchCount > 0)
			{
				for(var i = 0; i < Input.touchCount; i++)
				{
					touch = Input.GetTouch (i);
					if (touch.phase ==  TouchPhase.Ended  &&  guiTexture.HitTest( touch.position ))
				  	{
					  	// Selecting B1 clears B3's flag and makes the match one set long.
					  	ub=true; B3.uc=false;
					  	Labelsets.sets=1; PlayerPrefs.SetInt("Set",1);
				  	}

				}
			}
		}

	}
}
