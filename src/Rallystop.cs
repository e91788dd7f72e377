using UnityEngine;

/// <summary>
/// The stop() part of the single-player zones: it ends the rally, so a second ball scores nothing.
/// </summary>
public partial class Fuori {

	public void stop () {
		ballstop = true;
		Endrally(player1, outs);
	}

	/// <summary>
	/// Turns off the In0, In1 and Out zones and the player's controls, as Fuorim.stop does online.
	/// </summary>
	public static void Endrally (GameObject player, GameObject[] outs) {
		GameObject.FindWithTag("In0").collider.enabled = false;
		GameObject.FindWithTag("In1").collider.enabled = false;
		foreach (GameObject up in outs) up.collider.enabled = false;
		player.GetComponent<Charge1>().enabled = false;
		player.GetComponent<FirstPersonControl>().enabled = false;
	}

}

public partial class Dentro0 {

	public void stop () {
		ballstop = true;
		Fuori.Endrally(player1, outs);
	}

}

public partial class Dentro1 {

	public void stop () {
		ballstop = true;
		Fuori.Endrally(player1, outs);
	}

}
