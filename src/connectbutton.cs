/*
 * Click handler calling Clientbutton on the Connect component of the object named Connect.
 */
using UnityEngine;

[System.Serializable]
public class connectbutton : MonoBehaviour
{
	////UI Elements

    public virtual void OnClick ()
	{
		((Connect) GameObject.Find("Connect").GetComponent(typeof(Connect))).Clientbutton();
    }
}
