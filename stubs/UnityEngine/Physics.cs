// Stand-in for the game engine's physics: axis-aligned box colliders, trigger and collision
// messages when two of them begin to overlap, and a ray cast. No forces or movement.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public bool enabled { get; set; } = true;
		internal virtual Vector3 min { get { return transform.position; } }
		internal virtual Vector3 max { get { return transform.position; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		public Vector3 center;

		Vector3 half
		{
			get
			{
				Vector3 s = transform.localScale;
				// The box ignores rotation and stays aligned with the world axes, unlike the
				// engine's box collider, which turns with its transform.
				return new Vector3(Math.Abs(size.x * s.x), Math.Abs(size.y * s.y), Math.Abs(size.z * s.z)) / 2;
			}
		}
		Vector3 middle { get { Vector3 s = transform.localScale; return transform.position + new Vector3(center.x * s.x, center.y * s.y, center.z * s.z); } }
		internal override Vector3 min { get { return middle - half; } }
		internal override Vector3 max { get { return middle + half; } }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
		public Collider collider { get; internal set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider.transform; } }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		// Each live collider with its world box, worked out once a call.
		static List<(Collider c, Vector3 min, Vector3 max)> Live()
		{
			return Player.components.OfType<Collider>().Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy)
				.Select(c => (c, c.min, c.max)).ToList();
		}

		static bool Overlap((Collider c, Vector3 min, Vector3 max) a, (Collider c, Vector3 min, Vector3 max) b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
		}

		internal static void Reset() { touching.Clear(); }

		internal static void Step()
		{
			var live = Live();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i].c, b = live[j].c;
					if (a.transform.root == b.transform.root || !Overlap(live[i], live[j])) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					// No Rigidbody is needed here, whereas the engine sends trigger and collision
					// messages only when at least one of the pair has a Rigidbody.
					if (a.isTrigger || b.isTrigger)
					{
						Tell(a, "OnTriggerEnter", b);
						Tell(b, "OnTriggerEnter", a);
					}
					else
					{
						Tell(a, "OnCollisionEnter", new Collision { gameObject = b.gameObject, collider = b });
						Tell(b, "OnCollisionEnter", new Collision { gameObject = a.gameObject, collider = a });
					}
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Tell(Collider self, string message, object other)
		{
			GameObject go = self.gameObject, root = self.transform.root.gameObject;
			foreach (Component c in go.parts.ToArray()) Player.Send(c, message, other);
			if (root != go) foreach (Component c in root.parts.ToArray()) Player.Send(c, message, other);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit();
			Vector3 d = direction / direction.magnitude;
			float best = float.MaxValue;
			foreach (var box in Live())
			{
				// near starts at 0, so a box that holds the origin is hit at distance 0; the
				// engine's ray cast does not report colliders that contain its origin.
				float near = 0, far = maxDistance;
				if (!Slab(origin.x, d.x, box.min.x, box.max.x, ref near, ref far) || !Slab(origin.y, d.y, box.min.y, box.max.y, ref near, ref far)
					|| !Slab(origin.z, d.z, box.min.z, box.max.z, ref near, ref far)) continue;
				if (near < best) { best = near; hit = new RaycastHit { collider = box.c, distance = near }; }
			}
			return best != float.MaxValue;
		}

		static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-9f) return o >= min && o <= max;
			float t1 = (min - o) / d, t2 = (max - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}
}
