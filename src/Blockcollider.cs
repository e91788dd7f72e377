/*
 * When an object tagged "Ball" hits this collider, sets Interact.colpita1 to true and
 * Interact.colpita0 to false.
 */
using System;
using UnityEngine;

[Serializable]
public class Blockcollider : MonoBehaviour
{
    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.transform.tag == "Ball")
        {
            Interact.colpita1 = true;
            Interact.colpita0 = false;
        }
    }
}
