/*
 * When the system language is exactly Italian, Awake sets this object's UILabel text to an Italian
 * string.
 */
using UnityEngine;

[System.Serializable]
public class LocalPlayer13 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Racchetta";
    }

    public void Main () {
    }
}
