/*
 * When the system language is exactly Italian, Awake sets this object's UILabel to a six-line
 * Italian table whose columns are lined up with spaces.
 */
using UnityEngine;

[System.Serializable]
public class LocalTour1 : MonoBehaviour {

    public void Awake () {
        if (Application.systemLanguage.ToString() == "Italian")
            ((UILabel) GetComponent(typeof(UILabel))).text = "Vittoria:        12 PE\nFinale:          10 PE\nSemi-Finale:    8 PE\nQuarti:            6 PE\nRound 2:        4 PE\nRound 1:        2 PE";
    }

    public void Main () {
    }
}
