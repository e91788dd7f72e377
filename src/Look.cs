/*
 * While smooth is true, each LateUpdate turns this object a fraction of the way toward target
 * using Slerp, and Start freezes any attached rigidbody's rotation so physics does not also rotate
 * it.
 */
using UnityEngine;

[System.Serializable]
public class Look : MonoBehaviour {

    public bool smooth = true;
    public GameObject target;
    public static int damping = 3;

    public void LateUpdate () {
        if (smooth) {
            var rotation = Quaternion.LookRotation(target.transform.position - transform.position);
            // Because the fraction is deltaTime times damping, at 60 fps a value of about 0.0167 ×
            // 3 ≈ 0.05 closes roughly 5% of the remaining angle each frame.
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
