/*
 * When the system language is exactly Italian, Awake sets this object's UILabel to a three-line
 * Italian message.
 */
using UnityEngine;

[System.Serializable]
public class LocalTraining2 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Premi Pausa per\ncambiare visuale\ne controlli.";
    }

    public void Main () {
    }
}
