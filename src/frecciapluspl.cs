using UnityEngine;

[System.Serializable]
public class frecciapluspl : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandierapl.teamplexh++;
		// Wraps from 16 to 1, keeping teamplexh within 1 to 16.
		if (Bandierapl.teamplexh > 16)
		{
			Bandierapl.teamplexh = 1;
		}
		
		((Bandierapl) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(Bandierapl))).Start();
    }
}
