/*
 * Plays this object's AudioSource on every collision. Awake resets three shared statics:
 * toccogiocatore and toccocpu to 0 and pallaservizio to false.
 */
using System;
using UnityEngine;

[Serializable]
public class Bounce : MonoBehaviour
{
    [NonSerialized]
    public static int toccogiocatore;
    [NonSerialized]
    public static int toccocpu;
    [NonSerialized]
    public static bool pallaservizio;

    public virtual void OnCollisionEnter(Collision collision) => audio.Play();

    /// <summary>
    /// The fields are static and survive scene loads, so they return to their starting values only
    /// when an instance of this component wakes.
    /// </summary>
    public virtual void Awake()
    {
        pallaservizio = false;
        toccogiocatore = 0;
        toccocpu = 0;
    }
}
