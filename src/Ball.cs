using UnityEngine;

[RequireComponent(typeof (Rigidbody))]
public class Ball : MonoBehaviour
{
	public float movePower = 5;
	public float jumpPower = 4;

	// Rolls the ball by force along the world direction moveDirection; it jumps only from the
	// ground, where it does not move up or down.
	public void Move(Vector3 moveDirection, bool jump)
	{
		Rigidbody body = GetComponent<Rigidbody>();
		body.AddForce(moveDirection * movePower);
		if (jump && Mathf.Approximately(body.velocity.y, 0))
		{
			body.AddForce(Vector3.up * jumpPower, ForceMode.Impulse);
		}
	}
}
