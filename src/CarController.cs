using UnityEngine;

[RequireComponent(typeof (Rigidbody))]
public class CarController : MonoBehaviour
{
	public float maxSpeed = 8;
	public float maxReverseSpeed = 4;
	public float acceleration = 4;
	public float brakeDeceleration = 16;
	public float rollingDeceleration = 4;
	// Degrees a second at full steering and top speed.
	public float turnRate = 60;
	private float speed;

	// steering: negative turns left, positive right. accel: 1 drives forward, 0 lets the car roll
	// to a stop, -1 brakes to a stop and then backs up.
	public void Move(float steering, float accel)
	{
		float dt = Time.deltaTime;
		if (accel > 0)
		{
			speed = Mathf.Min(speed + acceleration * accel * dt, maxSpeed);
		}
		else if (accel < 0 && speed > 0)
		{
			speed = Mathf.Max(speed + brakeDeceleration * accel * dt, 0);
		}
		else if (accel < 0)
		{
			speed = Mathf.Max(speed + acceleration * accel * dt, -maxReverseSpeed);
		}
		else
		{
			speed = Mathf.MoveTowards(speed, 0, rollingDeceleration * dt);
		}

		transform.Rotate(0, steering * turnRate * speed / maxSpeed * dt, 0);
		Rigidbody body = GetComponent<Rigidbody>();
		body.velocity = transform.forward * speed + Vector3.up * body.velocity.y;
	}
}
