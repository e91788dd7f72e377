/*
 * When the system language is exactly Italian, Awake sets this object's UILabel to a five-line
 * Italian message.
 */
using UnityEngine;

[System.Serializable]
public class LocalPlayer5 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Scegli la\nsquadra e il\nnumero di\nSet per\nmatch";
    }

    public void Main () {
    }
}
