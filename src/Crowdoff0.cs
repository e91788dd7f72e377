/*
 * While Servizio0.lancio is true, each frame starts another off coroutine, fading the crowd to
 * 0.3.
 */
using UnityEngine;
using System.Collections;

public class Crowdoff0 : MonoBehaviour {
public AudioSource crowd;

public void Update () {
if(Servizio0.lancio==true) StartCoroutine (off());
}

public IEnumerator off() {


while (crowd.volume>0.3f){

crowd.volume=Mathf.Lerp (crowd.volume,0,0.01f*Time.deltaTime);
yield return null;
}

}
}
