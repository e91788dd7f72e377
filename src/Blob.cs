using System;
using UnityEngine;

/// <summary>
/// A marker that copies the ball's x and z every frame and keeps its own height.
/// </summary>
[Serializable]
public class Blob : MonoBehaviour
{
    public GameObject ball;
    private Transform myTransform;

    public virtual void Start()
    {
        myTransform = transform;
        // This looks up the first object tagged "Ball" once. If none exists, Update throws on
        // every frame.
        ball = GameObject.FindWithTag("Ball");
    }

    public virtual void Update()
    {
        float ballX = ball.transform.position.x;
        Vector3 positionX = myTransform.position;
        float ballZ;
        Vector3 positionZ;
        float newX;
        // The x and z are written in two separate steps. The y value is never changed.
        positionX.x = newX = ballX;
        Vector3 updatedX;
        myTransform.position = updatedX = positionX;
        ballZ = ball.transform.position.z;
        positionZ = myTransform.position;
        float newZ;
        positionZ.z = newZ = ballZ;
        Vector3 updatedZ;
        myTransform.position = updatedZ = positionZ;
    }
}
