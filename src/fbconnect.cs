/*
 * Click handler with an empty body, so clicking does nothing.
 */
using UnityEngine;

[System.Serializable]
public class fbconnect : MonoBehaviour
{
	////UI Elements

    public virtual void OnClick ()
	{
    }
}
