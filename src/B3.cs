using UnityEngine;

[System.Serializable]
public class B3 : MonoBehaviour
{

    private GUITexture gui;
    static public bool uc;

    static B3 ()
    {
        uc = false;
    }

	 public void Start ()
	 {
		 gui = (GUITexture)GetComponent(typeof(GUITexture));
	 }

	public void Update ()
	{

		// Blue at 0 shows the selected state, at 0.5 the idle state; the tint is reapplied every
		// frame.
		if(uc==true){
			Color selectedColor = guiTexture.color;
			selectedColor.b=0;
			guiTexture.color = selectedColor;
		}

		if(uc==false){
			Color idleColor = guiTexture.color;
			idleColor.b=0.5f;
			guiTexture.color = idleColor;
		}

		if(GameObject.Find("B3").guiTexture.enabled==true){
			Touch touch;
			if (Input.touchCount > 0)
			{
				for(var i = 0; i < Input.touchCount; i++)
				{
					touch = Input.GetTouch (i);
					if (touch.phase ==  TouchPhase.Ended  &&  guiTexture.HitTest( touch.position ))
				  	{
					  	// Selecting B3 clears B1's flag, so only one of the two stays selected, and makes
					  	// the match three sets long.
					  	uc=true; B1.ub=false;
					  	Labelsets.sets=3; PlayerPrefs.SetInt("Set",3);
				  	}
                                
				}
			}        
		}

	}
}
