// Stand-in for the engine's physics (UnityEngine.Collider, BoxCollider, Rigidbody): boxes from
// their transforms, trigger enter and exit messages, and velocity moving bodies each fixed step.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		// Centre and the three half-axes of the box in world space.
		void Box(out Vector3 c, out Vector3[] axes)
		{
			Transform t = transform;
			Vector3 s = t.lossyScale;
			Quaternion r = t.rotation;
			c = t.TransformPoint(center);
			axes = new[]
			{
				r * new Vector3(size.x * s.x * 0.5f, 0, 0),
				r * new Vector3(0, size.y * s.y * 0.5f, 0),
				r * new Vector3(0, 0, size.z * s.z * 0.5f)
			};
		}

		/// <summary>Separating-axis test of two oriented boxes.</summary>
		internal bool Overlaps(BoxCollider other)
		{
			Box(out Vector3 ca, out Vector3[] a);
			other.Box(out Vector3 cb, out Vector3[] b);
			List<Vector3> tests = new List<Vector3>(a);
			tests.AddRange(b);
			foreach (Vector3 x in a)
				foreach (Vector3 y in b)
					tests.Add(Vector3.Cross(x, y));
			Vector3 d = cb - ca;
			foreach (Vector3 axis in tests)
			{
				if (axis.sqrMagnitude < 1e-12f)
					continue;
				Vector3 n = axis.normalized;
				float ra = 0, rb = 0;
				foreach (Vector3 x in a)
					ra += Math.Abs(Vector3.Dot(x, n));
				foreach (Vector3 y in b)
					rb += Math.Abs(Vector3.Dot(y, n));
				if (Math.Abs(Vector3.Dot(d, n)) > ra + rb)
					return false;
			}
			return true;
		}

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			// Only VelocityChange alters the body here; Force, Acceleration and Impulse are
			// ignored, unlike Unity, which applies all four modes.
			if (mode == ForceMode.VelocityChange)
				velocity += force;
		}
	}

	/// <summary>The fixed step of the physics world: moves bodies, then sends trigger messages.</summary>
	internal static class PhysicsWorld
	{
		static readonly HashSet<(BoxCollider, BoxCollider)> touching = new HashSet<(BoxCollider, BoxCollider)>();

		internal static void Step()
		{
			List<BoxCollider> boxes = new List<BoxCollider>();
			foreach (GameObject go in Engine.Objects())
				if (go.activeInHierarchy)
				{
					Rigidbody body = go.GetComponent<Rigidbody>();
					if (body != null)
						go.transform.position += body.velocity * Time.fixedDeltaTime;
					foreach (Component c in go.components)
						if (c is BoxCollider b && b.Live)
							boxes.Add(b);
				}
			touching.RemoveWhere(p => !p.Item1.Live || !p.Item2.Live);
			foreach (BoxCollider trigger in boxes)
				if (trigger.isTrigger)
					foreach (BoxCollider other in boxes)
						if (other != trigger && other.gameObject != trigger.gameObject)
						{
							bool now = trigger.Overlaps(other);
							bool was = touching.Contains((trigger, other));
							if (now == was)
								continue;
							if (now)
								touching.Add((trigger, other));
							else
								touching.Remove((trigger, other));
							string message = now ? "OnTriggerEnter" : "OnTriggerExit";
							Engine.Send(trigger.gameObject, message, other);
							Engine.Send(other.gameObject, message, trigger);
						}
		}
	}
}
