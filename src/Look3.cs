/*
 * Awake stores the object tagged Ball in a static target that all Look3 instances share, so the
 * last Awake to run sets it, and LateUpdate then eases toward it about the vertical axis only.
 */
using UnityEngine;

[System.Serializable]
public class Look3 : MonoBehaviour {

    public static GameObject target;
    public static int damping = 3;

    public void Awake () {
        target = GameObject.FindGameObjectWithTag("Ball");
    }

    public void LateUpdate () {
        var direction = target.transform.position - transform.position;
        direction.y = 0;
        var rotation = Quaternion.LookRotation(direction);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * damping);
    }

    public void Main () {
    }
}
