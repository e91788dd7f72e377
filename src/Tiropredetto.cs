using UnityEngine;

[System.Serializable]
public class Tiropredetto : MonoBehaviour
{
    public Rigidbody projectile;
    public Transform spawnTarget;
    public Transform obiettivo;
    public float horizontalOffset;
    public float lob = 1;
    public Vector3 startingVelocity;

	////Recall the method "GetTrajectoryVelocity" every update in order to calculate the trajectory of the ball
	////Hits where you want the ball to land
    public virtual void Update ()
	{
		// Recomputed every frame, so FireProjectile uses the current spawn and target positions.
		startingVelocity = GetTrajectoryVelocity(spawnTarget.position,obiettivo.position,lob,Physics.gravity);
    }
	
	////Method for the trajectory
    public virtual Vector3 GetTrajectoryVelocity(object startingPosition, object targetPosition, object lob, object gravity)
	{
		var dt = Time.fixedDeltaTime;
		// With a 0.02 s step this is 50 frames, so the flight lasts one second.
		var physicsFrameRate = Mathf.Ceil(1 / dt);
		var lobTime = 1;
		var g = Physics.gravity;
		var lobFrames = lobTime * physicsFrameRate;
		var displacementGravity = dt * dt * g;
		Vector3 t = (Vector3) targetPosition;
		Vector3 pos = (Vector3) startingPosition;

		// Per-step integration gives pos + n*v*dt + g*dt*dt*n(n+1)/2 after n steps; this solves
		// that for v*dt.
		var velocityAtOrigin = (pos + (lobFrames * lobFrames + lobFrames) * displacementGravity / 2 - t) * -1 / lobFrames;
		velocityAtOrigin = velocityAtOrigin / dt;
		
		return  velocityAtOrigin;
		
    }
	
	////Shoots the ball
    public virtual void FireProjectile()
	{
		projectile.velocity = startingVelocity;
    }
}
