using UnityEngine;

[RequireComponent(typeof (Rigidbody))]
public class PlatformerCharacter2D : MonoBehaviour
{
	public float maxSpeed = 10;
	// Share of maxSpeed while crouching.
	public float crouchSpeed = 0.36f;
	public float jumpSpeed = 8;

	// Runs at move times the top speed; it jumps only from the ground, where it does not move up
	// or down.
	public void Move(float move, bool crouch, bool jump)
	{
		Rigidbody body = GetComponent<Rigidbody>();
		if (crouch)
		{
			move *= crouchSpeed;
		}
		float up = jump && Mathf.Approximately(body.velocity.y, 0) ? jumpSpeed : body.velocity.y;
		body.velocity = new Vector3(move * maxSpeed, up, 0);
	}
}
