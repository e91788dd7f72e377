/*
 * When the system language is exactly Italian, Awake sets this object's UILabel to a three-line
 * Italian message.
 */
using UnityEngine;

[System.Serializable]
public class LocalPlayer19 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Il tuo dispositivo\nnon e' connesso\na internet";
    }

    public void Main () {
    }
}
