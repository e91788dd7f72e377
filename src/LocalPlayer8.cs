/*
 * When the system language is exactly Italian, Awake sets this object's UILabel text to an Italian
 * string.
 */
using UnityEngine;

[System.Serializable]
public class LocalPlayer8 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Giocatore";
    }

    public void Main () {
    }
}
