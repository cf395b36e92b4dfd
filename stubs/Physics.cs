// Stand-in for Unity's 2D physics: Rigidbody2D integrates forces in the fixed step and moves its
// transform; box colliders that overlap get trigger or collision calls. No push-apart.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Rigidbody2D : Component
	{
		/// <summary>
		/// gravityScale starts at 0, so a body ignores gravity until it is set, whereas Unity's
		/// Rigidbody2D starts at 1.
		/// </summary>
		public float mass = 1, drag, angularDrag = 0.05f, gravityScale;
		Vector2 velocity, force;
		float angularVelocity, torque;

		public void AddForce(Vector2 f) => force += f;
		public void AddRelativeForce(Vector2 f) => AddForce((Vector2)(transform.rotation * (Vector3)f));
		public void AddTorque(float t) => torque += t;

		internal void Step(float dt)
		{
			velocity = (velocity + (force / mass + Physics2D.gravity * gravityScale) * dt) * (1f / (1f + dt * drag));
			angularVelocity = (angularVelocity + torque / mass * Mathf.Rad2Deg * dt) / (1f + dt * angularDrag);
			force = Vector2.zero; torque = 0;
			transform.position += (Vector3)(velocity * dt);
			if (angularVelocity != 0) transform.rotation = Quaternion.Euler(0, 0, angularVelocity * dt) * transform.rotation;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 Half => Vector2.zero;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2 Half { get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		internal static readonly HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		internal static void Step(float dt)
		{
			var live = Host.Live().Where(g => g.activeInHierarchy).ToList();
			foreach (var rb in live.SelectMany(g => g.components.OfType<Rigidbody2D>()).ToList()) rb.Step(dt);
			var cols = live.SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < cols.Count; i++)
				for (int j = i + 1; j < cols.Count; j++)
					if (cols[i].gameObject != cols[j].gameObject && Overlap(cols[i], cols[j])) now.Add((cols[i], cols[j]));
			foreach (var (a, b) in now)
			{
				bool trigger = a.isTrigger || b.isTrigger, fresh = !contacts.Contains((a, b));
				if (trigger)
				{
					string m = fresh ? "OnTriggerEnter2D" : "OnTriggerStay2D";
					Host.Send(a.gameObject, m, b); Host.Send(b.gameObject, m, a);
				}
				else
				{
					string m = fresh ? "OnCollisionEnter2D" : "OnCollisionStay2D";
					Host.Send(a.gameObject, m, new Collision2D { collider = b }); Host.Send(b.gameObject, m, new Collision2D { collider = a });
				}
			}
			// A pair that stops overlapping just drops out; no OnTriggerExit2D or
			// OnCollisionExit2D is sent, as Unity would.
			contacts.Clear();
			contacts.UnionWith(now);
		}

		/// <summary>
		/// Tests boxes axis-aligned around the position and ignores rotation, unlike Unity's boxes,
		/// which turn with the transform.
		/// </summary>
		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector2 pa = a.transform.position, pb = b.transform.position;
			Vector2 ha = a.Half, hb = b.Half;
			return Math.Abs(pa.x - pb.x) < ha.x + hb.x && Math.Abs(pa.y - pb.y) < ha.y + hb.y;
		}
	}
}
