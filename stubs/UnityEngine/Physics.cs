// Stand-in for Unity's physics, kept plain: a collider is the box of its transform, a rigidbody
// falls at a steady speed until it rests on another collider, and touching boxes get the
// collision and trigger messages.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;

		internal float Min(int axis) { return Centre(axis) - Size(axis) / 2; }

		internal float Max(int axis) { return Centre(axis) + Size(axis) / 2; }

		float Centre(int axis) { return axis == 0 ? transform.position.x : transform.position.y; }

		float Size(int axis) { return axis == 0 ? transform.localScale.x : transform.localScale.y; }
	}

	public class Rigidbody : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	public static class Physics
	{
		/// <summary>
		/// Units a second that a rigidbody falls.
		/// </summary>
		public const float fallSpeed = 5f;
		const float eps = 1e-4f;
		internal static readonly HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();
		internal static readonly HashSet<Tuple<Collider, Collider>> triggers = new HashSet<Tuple<Collider, Collider>>();

		/// <summary>
		/// Hits the non-trigger collider whose box holds the ray's x and y.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (Collider c in PlayerLoop.Live<Collider>())
				if (!c.isTrigger && c.Min(0) <= ray.origin.x && ray.origin.x <= c.Max(0) && c.Min(1) <= ray.origin.y && ray.origin.y <= c.Max(1))
				{
					hit.transform = c.transform;
					return true;
				}
			return false;
		}

		static float Overlap(Collider a, Collider b, int axis)
		{
			return Math.Min(a.Max(axis), b.Max(axis)) - Math.Max(a.Min(axis), b.Min(axis));
		}

		static bool Touch(Collider a, Collider b)
		{
			float x = Overlap(a, b, 0), y = Overlap(a, b, 1);
			return (x > eps && y > -eps) || (y > eps && x > -eps);
		}

		internal static void Step()
		{
			List<Collider> all = PlayerLoop.Live<Collider>().ToList();
			List<Collider> solid = all.Where(c => !c.isTrigger).ToList();
			List<Collider> bodies = solid.Where(c => c.GetComponent<Rigidbody>() != null).OrderBy(c => c.Min(1)).ToList();
			foreach (Collider c in bodies)
			{
				float bottom = c.Min(1) - fallSpeed * Time.deltaTime;
				foreach (Collider o in solid)
					if (o != c && Overlap(c, o, 0) > eps && o.Max(1) <= c.Min(1) + eps)
						bottom = Math.Max(bottom, o.Max(1));
				c.transform.position.y += bottom - c.Min(1);
			}
			var touching = new HashSet<Tuple<Collider, Collider>>();
			var inside = new HashSet<Tuple<Collider, Collider>>();
			foreach (Collider a in bodies)
				foreach (Collider b in all)
					if (b.isTrigger && Overlap(a, b, 0) > eps && Overlap(a, b, 1) > eps)
						inside.Add(Tuple.Create(a, b));
					else if (!b.isTrigger && a != b && Touch(a, b))
						touching.Add(a.id < b.id || b.GetComponent<Rigidbody>() == null ? Tuple.Create(a, b) : Tuple.Create(b, a));
			Notify(contacts, touching, all, "OnCollisionEnter", "OnCollisionExit", c => new Collision { gameObject = c.gameObject });
			Notify(triggers, inside, all, "OnTriggerEnter", "OnTriggerExit", c => c);
		}

		/// <summary>
		/// Pairs that begin get the enter message both ways, pairs that end between two colliders
		/// still there get the exit message.
		/// </summary>
		static void Notify(HashSet<Tuple<Collider, Collider>> before, HashSet<Tuple<Collider, Collider>> now, List<Collider> all, string enter, string exit, Func<Collider, object> about)
		{
			foreach (var p in now.Where(p => !before.Contains(p)).ToList())
				Send(p, enter, about);
			foreach (var p in before.Where(p => !now.Contains(p) && all.Contains(p.Item1) && all.Contains(p.Item2)).ToList())
				Send(p, exit, about);
			before.Clear();
			before.UnionWith(now);
		}

		static void Send(Tuple<Collider, Collider> p, string message, Func<Collider, object> about)
		{
			foreach (Component c in p.Item1.gameObject.components.ToArray())
				PlayerLoop.Call(c, message, about(p.Item2));
			foreach (Component c in p.Item2.gameObject.components.ToArray())
				PlayerLoop.Call(c, message, about(p.Item1));
		}
	}
}
