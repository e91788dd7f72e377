/*
 * Each frame, moves this object to the shared static posizione and then forces its height to
 * 74.04, so only the x and z of that value matter.
 */
using System;
using UnityEngine;

[Serializable]
public class Blobtiro : MonoBehaviour
{
    private Transform myTransform;
    [NonSerialized]
    public static Vector3 posizione;
    [NonSerialized]
    public static bool alluminato;

    public virtual void Start() => myTransform = transform;

    public virtual void Update()
    {
        myTransform.position = posizione;
        Vector3 position = myTransform.position;
        position.y = 74.04f;
        myTransform.position = position;
    }
}
