using UnityEngine;

/// <summary>
/// Online scoreboard, stopped by Winnerm0 and Winnerm1.
/// </summary>
public class Scorem : MonoBehaviour {

}
