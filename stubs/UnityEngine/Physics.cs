// Stand-in for the Unity engine (UnityEngine): plain physics. Box colliders (the transform's position
// and scale, axis-aligned), rigidbodies with velocity and gravity, push-back out of static colliders,
// collision and trigger messages, and rays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints
	{
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64,
		FreezePosition = 14, FreezeRotation = 112, FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity, angularVelocity;
		public bool useGravity = true, isKinematic;
		public float mass = 1;
		public RigidbodyConstraints constraints;

		public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
		public void AddForce(Vector3 force, ForceMode mode) { velocity += Change(force, mode); }
		public void AddRelativeTorque(Vector3 torque, ForceMode mode) { angularVelocity += transform.rotation * Change(torque, mode); }

		Vector3 Change(Vector3 amount, ForceMode mode)
		{
			if (mode == ForceMode.Force || mode == ForceMode.Impulse) amount /= mass;
			return mode == ForceMode.Force || mode == ForceMode.Acceleration ? amount * Host.FixedTime : amount;
		}

		internal void Integrate(float dt)
		{
			if (isKinematic) return;
			// A body with a HingeJoint is held still in this stub, where Unity would let it swing
			// about the hinge.
			if (GetComponent<HingeJoint>()) { velocity = angularVelocity = Vector3.zero; return; }
			if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
			for (int axis = 0; axis < 3; axis++)
				if (((int)constraints & (2 << axis)) != 0) velocity[axis] = 0;
			// Any frozen rotation axis stops all spin, while Unity freezes only the axes named.
			if ((constraints & RigidbodyConstraints.FreezeRotation) != 0) angularVelocity = Vector3.zero;
			transform.position += velocity * dt;
			if (angularVelocity.magnitude > 1e-4f)
				transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * 57.29578f, angularVelocity) * transform.rotation;
		}
	}

	public class HingeJoint : Component
	{
		public Vector3 anchor;
	}

	public class Collider : Component
	{
		public bool isTrigger;

		internal Vector3 Min { get { return transform.position - Size / 2; } }
		internal Vector3 Max { get { return transform.position + Size / 2; } }
		Vector3 Size { get { Vector3 s = transform.lossyScale; return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)); } }
	}

	public class Collision
	{
		public Collider collider;
		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.rigidbody; } }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public Rigidbody rigidbody { get { return collider ? collider.rigidbody : null; } }
	}

	public static class Physics
	{
		const float Touching = 1e-3f;
		internal static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();

		static List<Collider> Colliders() { return Host.Live().Select(g => g.collider).Where(c => c).ToList(); }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, -1); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			RaycastHit[] hits = RaycastAll(ray, distance, layerMask);
			hitInfo = hits.FirstOrDefault();
			return hits.Length > 0;
		}

		// Every object is on layer 0, so a mask without bit 0 hits nothing.
		public static RaycastHit[] RaycastAll(Ray ray, float distance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			if ((layerMask & 1) == 0) return hits.ToArray();
			foreach (Collider c in Colliders())
			{
				float near = 0, far = distance;
				Vector3 min = c.Min, max = c.Max;
				bool missed = false;
				for (int axis = 0; axis < 3 && !missed; axis++)
				{
					float o = ray.origin[axis], d = ray.direction[axis];
					if (Math.Abs(d) < 1e-8f) { missed = o < min[axis] || o > max[axis]; continue; }
					float t1 = (min[axis] - o) / d, t2 = (max[axis] - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
					missed = near > far;
				}
				bool inside = near == 0 && Enumerable.Range(0, 3).All(a => ray.origin[a] > min[a] && ray.origin[a] < max[a]);
				if (!missed && !inside) hits.Add(new RaycastHit { collider = c, distance = near, point = ray.origin + ray.direction * near });
			}
			return hits.OrderBy(h => h.distance).ToArray();
		}

		// One fixed step: move the bodies, push them out of static colliders, then send the messages.
		internal static void Step()
		{
			List<Collider> colliders = Colliders();
			foreach (Collider c in colliders) if (c.rigidbody) c.rigidbody.Integrate(Host.FixedTime);
			foreach (Collider body in colliders.Where(c => c.rigidbody && !c.rigidbody.isKinematic && !c.isTrigger))
				foreach (Collider wall in colliders.Where(c => !c.rigidbody && !c.isTrigger && c.gameObject != body.gameObject))
					PushOut(body, wall);
			contacts.RemoveWhere(p => !p.Item1 || !p.Item2);
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((!a.rigidbody && !b.rigidbody) || a.gameObject == b.gameObject) continue;
					// Moving apart only drops the contact. OnCollisionExit, OnTriggerExit and
					// OnCollisionStay are never sent, though Unity sends all three.
					if (!Overlap(a, b, Touching)) { contacts.Remove((a, b)); continue; }
					bool trigger = a.isTrigger || b.isTrigger;
					if (contacts.Add((a, b)))
					{
						if (trigger) { Host.SendAll(a.gameObject, "OnTriggerEnter", b); Host.SendAll(b.gameObject, "OnTriggerEnter", a); }
						else { Host.SendAll(a.gameObject, "OnCollisionEnter", new Collision { collider = b }); Host.SendAll(b.gameObject, "OnCollisionEnter", new Collision { collider = a }); }
					}
					if (trigger) { Host.SendAll(a.gameObject, "OnTriggerStay", b); Host.SendAll(b.gameObject, "OnTriggerStay", a); }
				}
		}

		static bool Overlap(Collider a, Collider b, float slack)
		{
			Vector3 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			for (int axis = 0; axis < 3; axis++)
				if (amin[axis] > bmax[axis] + slack || bmin[axis] > amax[axis] + slack) return false;
			return true;
		}

		static void PushOut(Collider body, Collider wall)
		{
			if (!Overlap(body, wall, -Touching)) return;
			Vector3 bmin = body.Min, bmax = body.Max, wmin = wall.Min, wmax = wall.Max;
			int best = 0;
			float push = float.MaxValue;
			for (int axis = 0; axis < 3; axis++)
			{
				float up = wmax[axis] - bmin[axis], down = bmax[axis] - wmin[axis];
				float move = up < down ? up : -down;
				if (Math.Abs(move) < Math.Abs(push)) { push = move; best = axis; }
			}
			Vector3 shift = Vector3.zero;
			shift[best] = push;
			body.transform.position += shift;
			Vector3 v = body.rigidbody.velocity;
			v[best] = 0;
			body.rigidbody.velocity = v;
		}
	}
}
