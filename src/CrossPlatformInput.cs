using UnityEngine;

// Hands the sample controls' axis and button reads on to the engine's Input.
public static class CrossPlatformInput
{
	public static float GetAxis(string name)
	{
		return Input.GetAxis(name);
	}

	public static bool GetButton(string name)
	{
		return Input.GetButton(name);
	}

	public static bool GetButtonDown(string name)
	{
		return Input.GetButtonDown(name);
	}
}
