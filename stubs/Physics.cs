// Stand-in for the Unity engine's physics (not Unity itself): rigid bodies that move by their
// velocity, joints that keep their body at an offset, and axis-aligned box colliders that send
// OnCollisionEnter when they start to touch. Only the members that src/ and the host call.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Impulse }

	[System.Flags]
	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2,
		FreezePositionY = 4,
		FreezePositionZ = 8,
		FreezeRotationX = 16,
		FreezeRotationY = 32,
		FreezeRotationZ = 64
	}

	/// <summary>A non-kinematic body moves by its velocity, falls and stays at or above y = 0.</summary>
	public sealed class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity += mode == ForceMode.Impulse ? force : force * Time.deltaTime;
		}

		internal void Step(float dt)
		{
			velocity.y -= 9.81f * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0)
				velocity.x = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0)
				velocity.y = 0;
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0)
				velocity.z = 0;
			Vector3 next = transform.position + velocity * dt;
			if (next.y < 0)
			{
				next.y = 0;
				velocity.y = 0;
			}
			transform.position = next;
		}
	}

	/// <summary>Once connected, keeps its own non-kinematic body at the offset it had from the connected body.</summary>
	[RequireComponent(typeof(Rigidbody))]
	public sealed class ConfigurableJoint : Component
	{
		Rigidbody other;
		internal Vector3 offset;
		public bool autoConfigureConnectedAnchor = true;
		public Vector3 connectedAnchor;

		public Rigidbody connectedBody
		{
			get { return other; }
			set
			{
				other = value;
				if (value != null)
					offset = transform.position - value.transform.position;
			}
		}
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	/// <summary>Axis-aligned: size around the object's position.</summary>
	public sealed class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public sealed class Collision
	{
		public GameObject gameObject;
		public Rigidbody rigidbody;
		public Transform transform { get { return gameObject.transform; } }
	}

	static class Simulation
	{
		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		internal static void Clear() { touching.Clear(); }

		internal static void Step()
		{
			List<Component> live = Engine.Objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).ToList();
			foreach (Rigidbody body in live.OfType<Rigidbody>().Where(b => !b.isKinematic))
				body.Step(Time.deltaTime);
			foreach (ConfigurableJoint joint in live.OfType<ConfigurableJoint>())
				if (joint.connectedBody != null && !joint.GetComponent<Rigidbody>().isKinematic)
					joint.transform.position = joint.connectedBody.transform.position + joint.offset;
			List<BoxCollider> boxes = live.OfType<BoxCollider>().Where(b => b.enabled).ToList();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					Check(boxes[i], boxes[j]);
		}

		static void Check(BoxCollider a, BoxCollider b)
		{
			Rigidbody ra = a.GetComponent<Rigidbody>(), rb = b.GetComponent<Rigidbody>();
			bool moving = (ra != null && !ra.isKinematic) || (rb != null && !rb.isKinematic);
			Vector3 gap = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			bool touches = moving && Mathf.Abs(gap.x) <= reach.x && Mathf.Abs(gap.y) <= reach.y && Mathf.Abs(gap.z) <= reach.z;
			if (!touches)
			{
				touching.Remove((a, b));
				return;
			}
			if (!touching.Add((a, b)))
				return;
			Engine.Send(a.gameObject, "OnCollisionEnter", new Collision { gameObject = b.gameObject, rigidbody = rb });
			Engine.Send(b.gameObject, "OnCollisionEnter", new Collision { gameObject = a.gameObject, rigidbody = ra });
		}
	}
}
