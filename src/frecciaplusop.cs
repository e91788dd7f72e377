using UnityEngine;

[System.Serializable]
public class frecciaplusop : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandieraop.teamopexh++;
		// Wraps from 16 to 1, keeping teamopexh within 1 to 16.
		if (Bandieraop.teamopexh > 16)
		{
			Bandieraop.teamopexh = 1;
		}
		
		((Bandieraop) GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(Bandieraop))).Start();
    }
}
