using UnityEngine;

public class timer : MonoBehaviour
{
	// Seconds left, set in the scene; counts down with game time.
	public float targetTime;

	// Update is called once per frame
	void Update ()
	{
		targetTime -= Time.deltaTime;
	}
}
