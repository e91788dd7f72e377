using System.Collections;
using UnityEngine;

public partial class AIpl {

	/// <summary>
	/// The landing marker lights up 0.1 s after the shot, as in AI1.
	/// </summary>
	public virtual IEnumerator appareblob() {
		yield return new WaitForSeconds(0.1f);
		Blobtiro.alluminato = true;
		toccata = true;
	}

}
