/*
 * Click handler whose empty body leaves clicks without any effect.
 */
using UnityEngine;

[System.Serializable]
public class twconnect : MonoBehaviour
{
	////UI Elements

    public virtual void OnClick ()
	{
	}
}
