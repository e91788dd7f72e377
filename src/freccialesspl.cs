using UnityEngine;

[System.Serializable]
public class freccialesspl : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandierapl.teamplexh--;
		// Wraps from 1 back to 16, keeping teamplexh within 1 to 16.
		if (Bandierapl.teamplexh <= 0)
		{
			Bandierapl.teamplexh = 16;
		}
		
		((Bandierapl) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(Bandierapl))).Start();
    }
}
