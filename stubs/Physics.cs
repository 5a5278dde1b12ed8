// Stand-in for Unity's physics as the scripts use it: axis-aligned boxes, no physics engine.
// CharacterController.Move stops at solid boxes, triggers report entering and leaving, rays find
// the nearest solid box, and a mouse click reaches the collider under it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum CollisionFlags { None = 0, CollidedSides = 1, CollidedAbove = 2, CollidedBelow = 4 }

	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 Center { get { return Vector3.zero; } }
		internal virtual Vector3 Size { get { return Vector3.zero; } }
		internal Vector3 WorldCenter { get { return transform.position + transform.rotation * Center; } }
		internal Vector3 Min { get { return WorldCenter - Size / 2; } }
		internal Vector3 Max { get { return WorldCenter + Size / 2; } }
		internal bool Live { get { return enabled && !destroyed && owner.inScene && owner.active; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Vector3 Center { get { return center; } }
		internal override Vector3 Size { get { return size; } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		internal override Vector3 Center { get { return center; } }
		internal override Vector3 Size { get { return Vector3.one * (2 * radius); } }
	}

	public class CharacterController : Collider
	{
		public Vector3 center;
		public float height = 2;
		public float radius = 0.5f;
		internal override Vector3 Center { get { return center; } }
		internal override Vector3 Size { get { return new Vector3(2 * radius, Math.Max(height, 2 * radius), 2 * radius); } }

		// Moves along x, then y, then z; each step stops at the face of the first solid box in its
		// way, however long the step.
		public CollisionFlags Move(Vector3 motion)
		{
			if (!Live) return CollisionFlags.None;
			var flags = CollisionFlags.None;
			var hits = new List<ControllerColliderHit>();
			for (int axis = 0; axis < 3; axis++)
			{
				float step = Get(motion, axis);
				if (step == 0) continue;
				// Boxes across the path, with their gap ahead; one the box already stands deep in (as
				// after a change of shape) lets it go on.
				var ahead = Physics.Solids().Where(c => c != this && Physics.Overlap(Set(Min, axis, 0), Set(Max, axis, 1), Set(c.Min, axis, 0), Set(c.Max, axis, 1)))
					.Select(c => (collider: c, gap: step > 0 ? Get(c.Min, axis) - Get(Max, axis) : Get(Min, axis) - Get(c.Max, axis)))
					.Where(h => h.gap >= -Physics.Tolerance && h.gap < Math.Abs(step)).ToList();
				float move = ahead.Count == 0 ? Math.Abs(step) : ahead.Min(h => h.gap);
				transform.position = Set(transform.position, axis, Get(transform.position, axis) + Math.Sign(step) * move);
				foreach (var h in ahead.Where(h => h.gap < move + 1e-4f))
				{
					flags |= axis == 1 ? (step > 0 ? CollisionFlags.CollidedAbove : CollisionFlags.CollidedBelow) : CollisionFlags.CollidedSides;
					hits.Add(new ControllerColliderHit { normal = Set(Vector3.zero, axis, -Math.Sign(step)), collider = h.collider });
				}
			}
			foreach (var hit in hits) Host.Send(owner, "OnControllerColliderHit", hit, true);
			return flags;
		}

		static float Get(Vector3 v, int axis) { return axis == 0 ? v.x : axis == 1 ? v.y : v.z; }
		static Vector3 Set(Vector3 v, int axis, float value)
		{
			if (axis == 0) v.x = value; else if (axis == 1) v.y = value; else v.z = value;
			return v;
		}
	}

	public class ControllerColliderHit
	{
		public Vector3 normal;
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class Collision { }

	public struct Ray { }

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
	}

	public static class Physics
	{
		internal const float Tolerance = 0.25f;
		const float Touching = 1e-4f;
		internal static readonly Dictionary<(Collider, Collider), bool> inside = new Dictionary<(Collider, Collider), bool>();

		internal static IEnumerable<Collider> Live()
		{
			return Host.Active<Collider>().Where(c => c.Live).ToList();
		}
		internal static IEnumerable<Collider> Solids() { return Live().Where(c => !c.isTrigger); }

		// Boxes that only touch do not overlap.
		internal static bool Overlap(Vector3 aMin, Vector3 aMax, Vector3 bMin, Vector3 bMax)
		{
			return aMin.x < bMax.x - Touching && aMax.x > bMin.x + Touching
				&& aMin.y < bMax.y - Touching && aMax.y > bMin.y + Touching
				&& aMin.z < bMax.z - Touching && aMax.z > bMin.z + Touching;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float distance)
		{
			return Raycast(origin, direction, out _, distance);
		}

		// The nearest solid box along the ray within distance, leaving out boxes that hold the origin.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			var d = direction.normalized;
			foreach (var c in Solids())
			{
				Vector3 min = c.Min, max = c.Max;
				if (Overlap(origin, origin, min, max)) continue;
				float near = 0, far = distance;
				bool miss = false;
				for (int axis = 0; axis < 3 && !miss; axis++)
				{
					float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
					float v = axis == 0 ? d.x : axis == 1 ? d.y : d.z;
					float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
					float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
					if (Math.Abs(v) < 1e-8f) { miss = o < lo || o > hi; continue; }
					float t1 = (lo - o) / v, t2 = (hi - o) / v;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					miss = near > far;
				}
				if (!miss && near < hitInfo.distance)
					hitInfo = new RaycastHit { distance = near, collider = c };
			}
			return hitInfo.collider != null;
		}

		// After a frame's updates: a CharacterController's box that first overlaps a trigger sends
		// OnTriggerEnter to both objects, and OnTriggerExit when it stops.
		internal static void Triggers()
		{
			var live = Live();
			var movers = live.OfType<CharacterController>().ToList();
			var triggers = live.Where(c => c.isTrigger).ToList();
			foreach (var pair in inside.Keys.ToList())
				if (!movers.Contains(pair.Item1) || !triggers.Contains(pair.Item2)) inside.Remove(pair);
			foreach (var mover in movers)
				foreach (var trigger in triggers)
				{
					if (mover.owner == trigger.owner) continue;
					// Tested in the trigger's own frame, so a rider keeps overlapping a turning trigger.
					var d = trigger.transform.rotation.Inverse() * (mover.WorldCenter - trigger.WorldCenter);
					var reach = (mover.Size + trigger.Size) / 2;
					bool now = Overlap(d, d, -reach, reach);
					bool was = inside.ContainsKey((mover, trigger));
					if (now == was) continue;
					if (now) inside[(mover, trigger)] = true; else inside.Remove((mover, trigger));
					string message = now ? "OnTriggerEnter" : "OnTriggerExit";
					Host.Send(trigger.owner, message, mover, true);
					Host.Send(mover.owner, message, trigger, true);
				}
		}

		// A click reaches the nearest collider whose box, as the main camera sees it, holds the point.
		internal static void MouseDown(Vector2 point)
		{
			var cam = Camera.main;
			if (cam == null) return;
			var hit = Live().Where(c =>
			{
				float z = (c.Min.z + c.Max.z) / 2;
				cam.InView(new Vector3(c.Min.x, c.Min.y, z), out var a);
				cam.InView(new Vector3(c.Max.x, c.Max.y, z), out var b);
				return a.x >= 0 && b.x >= 0 && point.x >= Math.Min(a.x, b.x) && point.x <= Math.Max(a.x, b.x) && point.y >= Math.Min(a.y, b.y) && point.y <= Math.Max(a.y, b.y);
			}).OrderBy(c => c.transform.position.z).FirstOrDefault();
			if (hit != null) Host.Send(hit.owner, "OnMouseDown", null, false);
		}
	}
}
