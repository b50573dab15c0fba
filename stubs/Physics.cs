// Stand-in for the Unity engine's 2D physics, kept plain: bodies move under their velocity and
// gravity each fixed step, colliders that begin to overlap get their messages, and a body that
// collides with a collider without a Rigidbody2D (the ground) stops on it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;

		/// <summary>The velocity grows by force / mass over one fixed step.</summary>
		public void AddForce(Vector2 force) { velocity = velocity + force * (Physics2D.Step / mass); }
	}

	public abstract class Collider2D : Behaviour {
		public bool isTrigger;
		internal abstract Vector2 Half { get; }
		internal Vector2 center { get { return transform.position; } }
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Half { get { return size / 2; } }
	}

	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override Vector2 Half { get { return new Vector2(radius, radius); } }
	}

	public class Collision2D {
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics2D {
		public const float Step = 0.02f;
		public static readonly Vector2 gravity = new Vector2(0, -9.81f);
		internal static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) {
			return Colliders().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && Overlap(c, point, radius));
		}

		static List<Collider2D> Colliders() {
			return Host.Live().SelectMany(g => g.GetComponents<Collider2D>()).Where(c => c.enabled).ToList();
		}

		static bool Overlap(Collider2D c, Vector2 point, float radius) {
			Vector2 d = point - c.center, h = c.Half;
			if (c is CircleCollider2D) return d.magnitude <= radius + h.x;
			Vector2 outside = new Vector2(Math.Max(0, Math.Abs(d.x) - h.x), Math.Max(0, Math.Abs(d.y) - h.y));
			return outside.magnitude <= radius;
		}

		static bool Overlap(Collider2D a, Collider2D b) {
			if (a is CircleCollider2D) return Overlap(b, a.center, a.Half.x);
			if (b is CircleCollider2D) return Overlap(a, b.center, b.Half.x);
			Vector2 d = a.center - b.center;
			return Math.Abs(d.x) <= a.Half.x + b.Half.x && Math.Abs(d.y) <= a.Half.y + b.Half.y;
		}

		internal static void Simulate() {
			foreach (Rigidbody2D body in Host.Live().SelectMany(g => g.GetComponents<Rigidbody2D>()).ToList()) {
				body.velocity = body.velocity + gravity * (body.gravityScale * Step);
				body.transform.position = body.transform.position + (Vector3)(body.velocity * Step);
			}
			List<Collider2D> all = Colliders();
			var now = new HashSet<(Collider2D, Collider2D)>();
			var begun = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++) {
					Collider2D a = all[i], b = all[j];
					Rigidbody2D ra = a.rigidbody2D, rb = b.rigidbody2D;
					if (ra == null && rb == null || a.gameObject == b.gameObject || !Overlap(a, b)) continue;
					now.Add((a, b));
					if (!touching.Contains((a, b))) begun.Add((a, b));
					if (!a.isTrigger && !b.isTrigger && (ra == null || rb == null)) StopOn(ra ?? rb, ra == null ? b : a, ra == null ? a : b);
				}
			touching.Clear();
			touching.UnionWith(now);
			foreach (var (a, b) in begun) {
				if (a.isTrigger || b.isTrigger) {
					a.gameObject.SendMessage("OnTriggerEnter2D", b);
					b.gameObject.SendMessage("OnTriggerEnter2D", a);
				} else {
					a.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					b.gameObject.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
		}

		/// <summary>A falling body that sinks into a fixed collider is set on its top.</summary>
		static void StopOn(Rigidbody2D body, Collider2D own, Collider2D ground) {
			float top = ground.center.y + ground.Half.y, bottom = own.center.y - own.Half.y;
			if (body.velocity.y > 0 || own.center.y < top) return;
			body.velocity = new Vector2(body.velocity.x, 0);
			body.transform.position = body.transform.position + new Vector3(0, top - bottom);
		}
	}
}
