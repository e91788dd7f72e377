/*
 * Acts as a target: when an object tagged "Ball" enters its trigger, it plays its own particles
 * and sound, then moves to a new x half a second later.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Bersaglio : MonoBehaviour
{
    public GameObject great;

    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Ball")
        {
            ((ParticleSystem) GetComponent(typeof(ParticleSystem))).Play();
            ((AudioSource) GetComponent(typeof(AudioSource))).Play();
            StartCoroutine(distruggi());
        }
    }

    public virtual IEnumerator distruggi()
    {
        yield return new WaitForSeconds(0.5f);
        // Random.Range with int arguments excludes the upper bound, so x becomes one of 1942 to
        // 1947. The local y and z stay fixed at 74.7 and 2156.
        transform.localPosition = new Vector3(UnityEngine.Random.Range(1942, 1948), 74.7f, 2156f);
    }
}
