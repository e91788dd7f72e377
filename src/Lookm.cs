/*
 * Each LateUpdate looks up an object named Ball(Clone) until it finds one, then eases this object
 * toward it about the vertical axis only.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Lookm : MonoBehaviour {

    public GameObject ball;
    public static int damping = 5;

    public void LateUpdate () {
        // The search by name runs every frame until a ball is found, and the rotation stays
        // unchanged until then.
        if (ball == null)
            ball = GameObject.Find("Ball(Clone)");
        if (ball != null) {
            var direction = ball.transform.position - transform.position;
            direction.y = 0;
            var rotation = Quaternion.LookRotation(direction);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
        }
    }

    public void Main () {
    }
}
