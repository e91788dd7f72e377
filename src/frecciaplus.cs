using UnityEngine;

[System.Serializable]
public class frecciaplus : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandiera.teampl++;
		// Wraps from 16 to 1, keeping teampl within 1 to 16.
		if (Bandiera.teampl > 16)
		{
			Bandiera.teampl = 1;
		}
		
		((Bandiera) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(Bandiera))).Start();
    }
}
