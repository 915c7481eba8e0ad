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

		static List<Collider> Live()
		{
			return Player.components.OfType<Collider>().Where(c => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy).ToList();
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
			return amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y && amin.z < bmax.z && bmin.z < amax.z;
		}

		internal static void Reset() { touching.Clear(); }

		internal static void Step()
		{
			List<Collider> live = Live();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider a = live[i], b = live[j];
					if (a.transform.root == b.transform.root || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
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
			foreach (Collider c in Live())
			{
				float near = 0, far = maxDistance;
				if (!Slab(origin.x, d.x, c.min.x, c.max.x, ref near, ref far) || !Slab(origin.y, d.y, c.min.y, c.max.y, ref near, ref far)
					|| !Slab(origin.z, d.z, c.min.z, c.max.z, ref near, ref far)) continue;
				if (near < best) { best = near; hit = new RaycastHit { collider = c, distance = near }; }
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
