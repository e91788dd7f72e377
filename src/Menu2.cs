using UnityEngine;

/// <summary>
/// Set while the multiplayer menus are in use.
/// </summary>
public class Menu2 : MonoBehaviour {

	public static bool multi;

}
