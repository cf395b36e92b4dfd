// Stand-in for Unity's 2D physics: Rigidbody2D integrates forces in the fixed step and moves its
// transform; box colliders that overlap get trigger or collision calls. No push-apart.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public float mass = 1, drag, angularDrag = 0.05f, gravityScale;
		public bool isKinematic, fixedAngle;
		public Vector2 velocity;
		public float angularVelocity;
		Vector2 force; float torque;

		public Vector2 position { get => transform.position; set => transform.position = new Vector3(value.x, value.y, transform.position.z); }
		public float rotation { get => transform.eulerAngles.z; set => transform.rotation = Quaternion.Euler(0, 0, value); }

		public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) { if (mode == ForceMode2D.Force) force += f; else velocity += f / mass; }
		public void AddRelativeForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force) => AddForce((Vector2)(transform.rotation * (Vector3)f), mode);
		public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force) { if (mode == ForceMode2D.Force) torque += t; else angularVelocity += t / mass * Mathf.Rad2Deg; }
		public void MovePosition(Vector2 p) => position = p;

		internal void Step(float dt)
		{
			if (!isKinematic)
			{
				velocity += (force / mass + Physics2D.gravity * gravityScale) * dt;
				velocity *= 1f / (1f + dt * drag);
				if (!fixedAngle) angularVelocity = (angularVelocity + torque / mass * Mathf.Rad2Deg * dt) / (1f + dt * angularDrag);
			}
			force = Vector2.zero; torque = 0;
			transform.position += (Vector3)(velocity * dt);
			if (angularVelocity != 0 && !fixedAngle) transform.rotation = Quaternion.Euler(0, 0, angularVelocity * dt) * transform.rotation;
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;
		public Rigidbody2D attachedRigidbody => GetComponent<Rigidbody2D>();
		internal virtual Vector2 Half => Vector2.zero;
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = Vector2.one;
		internal override Vector2 Half { get { var s = transform.lossyScale; return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2); } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override Vector2 Half { get { var s = transform.lossyScale; float r = radius * Math.Max(Math.Abs(s.x), Math.Abs(s.y)); return new Vector2(r, r); } }
	}

	public class Collision2D
	{
		public Collider2D collider;
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public Rigidbody2D rigidbody => collider.attachedRigidbody;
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
			foreach (var (a, b) in contacts.Where(p => !now.Contains(p)).ToList())
			{
				if (a.destroyed || b.destroyed) continue;
				if (a.isTrigger || b.isTrigger) { Host.Send(a.gameObject, "OnTriggerExit2D", b); Host.Send(b.gameObject, "OnTriggerExit2D", a); }
				else { Host.Send(a.gameObject, "OnCollisionExit2D", new Collision2D { collider = b }); Host.Send(b.gameObject, "OnCollisionExit2D", new Collision2D { collider = a }); }
			}
			contacts.Clear();
			contacts.UnionWith(now);
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector2 pa = a.transform.TransformPoint(a.offset), pb = b.transform.TransformPoint(b.offset);
			Vector2 ha = a.Half, hb = b.Half;
			return Math.Abs(pa.x - pb.x) < ha.x + hb.x && Math.Abs(pa.y - pb.y) < ha.y + hb.y;
		}
	}
}
