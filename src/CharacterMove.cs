/*
 * Moves the CharacterController each frame by the horizontal and vertical input axes, turned from
 * local to world direction and scaled by speed per second.
 */
using UnityEngine;

[System.Serializable]
public class CharacterMove : MonoBehaviour {

	public float speed = 6.0f;
	private Vector3 moveDirection = Vector3.zero;
	
	public void Update() {
        var controller = GetComponent (typeof(CharacterController)) as CharacterController;
		moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		controller.Move(moveDirection * Time.deltaTime);
	}

	public void Main () {
	}
}
