/*
 * Launches the ball on a gravity arc from spawnTarget to a point near obiettivotiro. Tiro waits,
 * resets the Interact flags and sets the ball's velocity from GetTrajectoryVelocitytiro, which
 * also stores the landing point in Charge1.posizionerimbalzo.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class Torretta : MonoBehaviour {

public GameObject ball;
public GameObject player1;
public GameObject great;
public Transform spawnTarget;
public Transform obiettivotiro;
public float horizontalOffset;
public float lob = 1.0f; 
public Vector3 startingVelocity;

 

public void Start () {
Interact.colpita0 = true;
Interact.colpita1 = false;

}

/// <summary>
/// Waits 1.5 s, then plays the AudioSource and resets the Interact flags the same way Start does,
/// before the ball is launched.
/// </summary>
public IEnumerator Tiro () {
yield return new WaitForSeconds (1.5f);
GetComponent<AudioSource>().Play();
Interact.colpita0 = true;
Interact.colpita1 = false;
ball.rigidbody.useGravity = true;  
ball.rigidbody.velocity = Vector3.zero;
startingVelocity = GetTrajectoryVelocitytiro(spawnTarget.position, obiettivotiro.position, lob, Physics.gravity);
ball.rigidbody.velocity = startingVelocity;      
}

public Vector3 GetTrajectoryVelocitytiro(object startingPosition, object targetPosition, object lob, object gravity) {

float dt = Time.fixedDeltaTime; 
float randomHeight = UnityEngine.Random.Range(0.1f, 0.3f);
float flightDuration = Mathf.Ceil((0.9f + randomHeight) / dt);

Vector3 a = Physics.gravity;
float lobTime = 1.1f;
float lobFrames = lobTime * flightDuration;
Vector3 displacementGravity = dt * dt * a;
// The landing point is obiettivotiro with x shifted by a random amount between -2.5 and 2.5, so
// the shots vary from side to side.
float x = obiettivotiro.position.x + UnityEngine.Random.Range(-2.5f, 2.5f);
float y = obiettivotiro.position.y;
Vector3 targetPositionOffset = new Vector3(x, y,obiettivotiro.position.z);
Vector3 x0 = (Vector3)startingPosition;
Charge1.posizionerimbalzo = targetPositionOffset;
// After n steps the ball is at x0 + n·v·dt + (n²+n)/2·g·dt², and this solves that for v·dt with n
// = lobFrames. For example, dt 0.02 and a random height of 0.15 give ceil(1.05/0.02) = 53 steps
// and n = 58.3.
Vector3 v0 = (x0 + (lobFrames * lobFrames + lobFrames) * displacementGravity / 2f - targetPositionOffset) * -1 / lobFrames;
v0 = v0 / dt;
return v0;



}
}
