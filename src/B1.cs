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
	}
}
