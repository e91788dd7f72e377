using UnityEngine;

[System.Serializable]
public class Lookmulti : MonoBehaviour {

    public bool smooth = true;
    public GameObject ball;
    /// <summary>
    /// At 1.5 this turns more slowly than the other Look scripts.
    /// </summary>
    public static float damping = 1.5f;

    public void LateUpdate () {
        // Keeps the current rotation until a ball is found.
        Quaternion rotation = transform.rotation;
        if (smooth) {
            if (ball == null)
                ball = GameObject.Find("Ball(Clone)");
            if (ball != null)
                rotation = Quaternion.LookRotation(ball.transform.position - transform.position);
            // Runs even while no ball is found, blending toward the current rotation.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
        }
    }

    public void Start () {
        if (rigidbody)
            rigidbody.freezeRotation = true;
    }

    public void Main () {
    }
}
