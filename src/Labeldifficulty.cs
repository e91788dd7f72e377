using UnityEngine;

/// <summary>
/// Difficulty saved as "Difficulty"; the computer players move only at 1, the level at start.
/// </summary>
public class Labeldifficulty : MonoBehaviour {

	public static int difficulty = 1;

}
