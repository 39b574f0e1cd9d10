// Stand-in for the Unity engine's input (not Unity itself): keys, virtual buttons and axes, and
// touches, as the host program feeds them. Only the members that src/ and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape, LeftControl }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<Touch> current = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return Enum.TryParse(name, true, out KeyCode key) && down.Contains(key); }
		public static bool GetKey(KeyCode key) { return down.Contains(key) || held.Contains(key); }
		public static bool GetButton(string buttonName) { return buttons.Contains(buttonName); }
		public static bool GetButtonDown(string buttonName) { return buttons.Contains(buttonName); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
		public static Touch[] touches { get { return current.ToArray(); } }
		public static Touch GetTouch(int index) { return current[index]; }

		internal static void Clear()
		{
			held.Clear();
			axes.Clear();
			NextFrame();
			current.Clear();
		}

		/// <summary>Presses last one frame; a touch that is not over stays down, Stationary.</summary>
		internal static void NextFrame()
		{
			down.Clear();
			buttons.Clear();
			GUI.click = null;
			current.RemoveAll(t => t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled);
			for (int i = 0; i < current.Count; i++)
				current[i] = new Touch { fingerId = current[i].fingerId, position = current[i].position, phase = TouchPhase.Stationary };
		}
	}
}
