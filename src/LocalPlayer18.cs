/*
 * When the system language is exactly Italian, Awake replaces this object's UILabel text with an
 * Italian phrase.
 */
using UnityEngine;

[System.Serializable]
public class LocalPlayer18 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "50 Punti Esperienza";
    }

    public void Main () {
    }
}
