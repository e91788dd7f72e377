using UnityEngine;

[System.Serializable]
public class freccialess : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandiera.teampl--;
		// Wraps from 1 back to 16, keeping teampl within 1 to 16.
		if (Bandiera.teampl <= 0)
		{
			Bandiera.teampl = 16;
		}
		
		((Bandiera) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(Bandiera))).Start();
    }
}
