/*
 * Coroutine click handler: it shows EMTransition, waits 0.3 seconds, then calls Serverbutton on
 * the Connect object's component.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class startserverbutton : MonoBehaviour
{
	public GameObject EMTransition;
	
	////UI Elements

    public virtual IEnumerator OnClick ()
	{
		EMTransition.gameObject.SetActive(true);
		yield return new WaitForSeconds(0.3f);
		
		((Connect) GameObject.Find("Connect").GetComponent(typeof(Connect))).Serverbutton();
    }
}
