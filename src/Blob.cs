/*
 * Keeps this object under the ball. Each frame it copies the x and z of the object tagged "Ball",
 * which is looked up once in Start, and leaves its own height unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Blob : MonoBehaviour
{
    public GameObject ball;
    private Transform myTransform;

    public virtual void Start()
    {
        myTransform = transform;
        ball = GameObject.FindWithTag("Ball");
    }

    public virtual void Update()
    {
        Vector3 positionX = myTransform.position;
        positionX.x = ball.transform.position.x;
        myTransform.position = positionX;
        Vector3 positionZ = myTransform.position;
        positionZ.z = ball.transform.position.z;
        myTransform.position = positionZ;
    }
}
