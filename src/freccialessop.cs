using UnityEngine;

[System.Serializable]
public class freccialessop : MonoBehaviour
{
	////Changes to the next team giving the player the possibility to pick your team

    public virtual void OnClick ()
	{
		Bandieraop.teamopexh--;
		// Wraps from 1 back to 16, keeping teamopexh within 1 to 16.
		if (Bandieraop.teamopexh <= 0)
		{
			Bandieraop.teamopexh = 16;
		}
		
		((Bandieraop) GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(Bandieraop))).Start();
    }
}
