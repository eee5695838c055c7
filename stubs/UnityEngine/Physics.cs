// Stand-in for the Unity engine's physics: colliders are the shape their type says (sphere,
// capsule, box) at their object's position, rotation and scale; OverlapSphere finds them; after each fixed
// step overlapping pairs with a trigger get OnTriggerEnter/Stay/Exit, and a collider switched off
// loses its contacts, so it enters anew; a Rigidbody moves by its velocity. There are no 2D
// colliders, so Physics2D.Raycast finds nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public abstract class Collider : Component
	{
		bool on = true;
		public bool enabled { get { return on; } set { on = value; if (!value) Physics.Drop(); } }
		public bool isTrigger;
		public Vector3 center;

		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }

		// The shape as a segment (a point for a sphere) swept by a radius, or a box.
		internal virtual void Segment(out Vector3 a, out Vector3 b, out float radius)
		{
			a = b = transform.TransformPoint(center);
			radius = 0f;
		}

		// A box's corners in its own turned frame (min, max) and the turn of that frame.
		internal virtual bool Box(out Vector3 min, out Vector3 max, out Quaternion turn) { min = max = Vector3.zero; turn = Quaternion.identity; return false; }

		internal static float MaxScale(Transform t)
		{
			Vector3 s = t.lossyScale;
			return Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override void Segment(out Vector3 a, out Vector3 b, out float r)
		{
			a = b = transform.TransformPoint(center);
			r = radius * MaxScale(transform);
		}
	}

	public class CapsuleCollider : Collider
	{
		public float radius = 0.5f;
		public float height = 2f;

		internal override void Segment(out Vector3 a, out Vector3 b, out float r)
		{
			Vector3 c = transform.TransformPoint(center);
			// The radius is scaled by the largest of all three axes, and the capsule always lies
			// along its local up. Unity scales the radius by only the two axes across the capsule,
			// and it lets the capsule's direction be chosen.
			r = radius * MaxScale(transform);
			float half = Math.Max(0f, height * Math.Abs(transform.lossyScale.y) / 2f - r);
			a = c - transform.up * half;
			b = c + transform.up * half;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override bool Box(out Vector3 min, out Vector3 max, out Quaternion turn)
		{
			Vector3 c = transform.TransformPoint(center);
			turn = transform.rotation;
			Vector3 s = Vector3.Scale(size, transform.lossyScale);
			Vector3 half = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2f;
			min = c - half;
			max = c + half;
			return true;
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
	}

	public static class Physics
	{
		internal static readonly List<Collider> colliders = new List<Collider>();
		internal static readonly List<Rigidbody> bodies = new List<Rigidbody>();
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true)
		{
			if (a == null || b == null) return;
			if (ignore) { ignored.Add((a, b)); ignored.Add((b, a)); }
			else { ignored.Remove((a, b)); ignored.Remove((b, a)); }
		}

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return colliders.FindAll(c => c.Live && Distance(c, position) <= radius).ToArray();
		}

		// A collider switched off loses its contacts, so when it is live again it enters anew.
		internal static void Drop() { touching.RemoveWhere(p => !p.Item1.Live || !p.Item2.Live); }

		internal static void Reset() { colliders.Clear(); bodies.Clear(); ignored.Clear(); touching.Clear(); }

		internal static void Step(float dt)
		{
			foreach (Rigidbody body in bodies.ToArray())
			{
				if (body.destroyed || body.isKinematic || !body.gameObject.activeInHierarchy) continue;
				if (body.useGravity) body.velocity.y += -9.81f * dt;
				// Bodies move with no collision response and no OnCollision messages, so they pass
				// through solid colliders, unlike in Unity.
				body.transform.position += body.velocity * dt;
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			Collider[] live = colliders.FindAll(c => c.Live).ToArray();
			for (int i = 0; i < live.Length; i++)
				for (int j = i + 1; j < live.Length; j++)
				{
					Collider a = live[i], b = live[j];
					// No Rigidbody is needed for a trigger pair to count. Unity sends trigger
					// messages only when one of the two objects has a Rigidbody.
					if ((!a.isTrigger && !b.isTrigger) || a.gameObject == b.gameObject || ignored.Contains((a, b))) continue;
					if (Overlap(a, b)) now.Add((a, b));
				}
			HashSet<(Collider, Collider)> before = touching;
			touching = now;
			foreach ((Collider a, Collider b) in now)
			{
				string message = before.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
				Notify(a, b, message);
			}
			foreach ((Collider a, Collider b) in before)
				if (!now.Contains((a, b)) && a.Live && b.Live) Notify(a, b, "OnTriggerExit");
		}

		static void Notify(Collider a, Collider b, string message)
		{
			if (a.Live && b.Live) Engine.Send(a.gameObject, message, b, false);
			if (a.Live && b.Live) Engine.Send(b.gameObject, message, a, false);
		}

		static float Distance(Collider c, Vector3 p)
		{
			if (c.Box(out Vector3 min, out Vector3 max, out Quaternion turn)) return BoxDistance(min, max, turn, p);
			c.Segment(out Vector3 a, out Vector3 b, out float r);
			return Math.Max(0f, Vector3.Distance(p, Closest(a, b, p)) - r);
		}

		static bool Overlap(Collider x, Collider y)
		{
			bool xBox = x.Box(out Vector3 xMin, out Vector3 xMax, out Quaternion xTurn), yBox = y.Box(out Vector3 yMin, out Vector3 yMax, out Quaternion yTurn);
			if (xBox && yBox)
			{
				// Two boxes: their world-aligned bounds.
				Bounds(ref xMin, ref xMax, xTurn);
				Bounds(ref yMin, ref yMax, yTurn);
				// Turned boxes are tested by these larger bounds, so they can report an overlap
				// where Unity's exact test finds none.
				return xMin.x <= yMax.x && yMin.x <= xMax.x && xMin.y <= yMax.y && yMin.y <= xMax.y && xMin.z <= yMax.z && yMin.z <= xMax.z;
			}
			if (xBox || yBox)
			{
				Collider round = xBox ? y : x;
				Vector3 min = xBox ? xMin : yMin, max = xBox ? xMax : yMax;
				Quaternion turn = xBox ? xTurn : yTurn;
				round.Segment(out Vector3 a, out Vector3 b, out float r);
				// Nine points along the segment are tested rather than the whole segment, so a
				// thin box lying between two samples can be missed.
				for (int i = 0; i <= 8; i++)
					if (BoxDistance(min, max, turn, a + (b - a) * (i / 8f)) <= r) return true;
				return false;
			}
			x.Segment(out Vector3 a1, out Vector3 b1, out float r1);
			y.Segment(out Vector3 a2, out Vector3 b2, out float r2);
			return SegmentDistance(a1, b1, a2, b2) <= r1 + r2;
		}

		/// <summary>The distance from p to a box turned by turn about its centre.</summary>
		static float BoxDistance(Vector3 min, Vector3 max, Quaternion turn, Vector3 p)
		{
			Vector3 c = (min + max) / 2f;
			p = c + Quaternion.Inverse(turn) * (p - c);
			float dx = Math.Max(0f, Math.Max(min.x - p.x, p.x - max.x));
			float dy = Math.Max(0f, Math.Max(min.y - p.y, p.y - max.y));
			float dz = Math.Max(0f, Math.Max(min.z - p.z, p.z - max.z));
			return (float)Math.Sqrt(dx * dx + dy * dy + dz * dz);
		}

		static void Bounds(ref Vector3 min, ref Vector3 max, Quaternion turn)
		{
			Vector3 c = (min + max) / 2f, half = (max - min) / 2f, reach = Vector3.zero;
			foreach (Vector3 axis in new[] { turn * new Vector3(half.x, 0f, 0f), turn * new Vector3(0f, half.y, 0f), turn * new Vector3(0f, 0f, half.z) })
				reach += new Vector3(Math.Abs(axis.x), Math.Abs(axis.y), Math.Abs(axis.z));
			min = c - reach;
			max = c + reach;
		}

		static Vector3 Closest(Vector3 a, Vector3 b, Vector3 p)
		{
			Vector3 ab = b - a;
			float len = ab.sqrMagnitude;
			if (len == 0f) return a;
			return a + ab * Mathf.Clamp01(Vector3.Dot(p - a, ab) / len);
		}

		static float SegmentDistance(Vector3 a1, Vector3 b1, Vector3 a2, Vector3 b2)
		{
			// Closest points found by alternating projection; exact for points, close enough for capsules.
			Vector3 p = Closest(a1, b1, (a2 + b2) / 2f);
			Vector3 q = Closest(a2, b2, p);
			for (int i = 0; i < 4; i++) { p = Closest(a1, b1, q); q = Closest(a2, b2, p); }
			return Vector3.Distance(p, q);
		}
	}

	public struct Ray { }
	public struct RaycastHit { }

	public struct RaycastHit2D
	{
		public Transform transform { get { return null; } }
		public static implicit operator bool(RaycastHit2D hit) { return false; }
	}

	public static class Physics2D
	{
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction) { return new RaycastHit2D(); }
	}
}
