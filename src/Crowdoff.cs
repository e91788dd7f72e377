/*
 * off fades the crowd source toward silence each frame and stops at volume 0.3.
 */
using UnityEngine;
using System.Collections;

public class Crowdoff : MonoBehaviour {
public AudioSource crowd;

public void Update () {

}

public IEnumerator off() {


while (crowd.volume>0.3f){

crowd.volume=Mathf.Lerp (crowd.volume,0,0.01f*Time.deltaTime);
	yield return null;
}

}
}
