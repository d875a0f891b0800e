// Plain stand-in for Unity's physics and cameras: boxes on their transforms, rigidbodies moved by
// their velocity, no gravity and no collision response. The screen shows the z = 0 plane.
using System;

namespace UnityEngine {
	public enum ForceMode { Impulse }

	/// <summary>
	/// Mass 1: an impulse adds to the velocity.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public void AddForce(Vector3 force, ForceMode mode) { velocity = velocity + force; }
		public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) { velocity = velocity + force; }
	}

	/// <summary>
	/// A box at its transform's position, as large as its localScale.
	/// </summary>
	public class Collider : Component {
		public bool isTrigger;

		internal bool Overlaps(Collider other) {
			Vector3 d = transform.position - other.transform.position, a = transform.localScale, b = other.transform.localScale;
			return Math.Abs(d.x) < (a.x + b.x) / 2 && Math.Abs(d.y) < (a.y + b.y) / 2 && Math.Abs(d.z) < (a.z + b.z) / 2;
		}
		// Distance along the ray to where it enters the box, or -1 (also from inside the box).
		internal float Entry(Ray ray) {
			float near = float.MinValue, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] c = { transform.position.x, transform.position.y, transform.position.z }, s = { transform.localScale.x, transform.localScale.y, transform.localScale.z };
			for (int i = 0; i < 3; i++) {
				float low = c[i] - s[i] / 2, high = c[i] + s[i] / 2;
				if (d[i] == 0) {
					if (o[i] < low || o[i] > high)
						return -1;
					continue;
				}
				float t1 = (low - o[i]) / d[i], t2 = (high - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near >= 0 && near <= far ? near : -1;
		}
	}

	public class Collision {
		public GameObject gameObject;
	}

	public struct Ray {
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) {
			direction.Normalize();
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
	}

	public class Camera : Component {
		/// <summary>
		/// The camera tagged MainCamera.
		/// </summary>
		public static Camera main { get { return GameObject.FindWithTag("MainCamera")?.camera; } }

		/// <summary>
		/// Screen point (x, y) is world point (x, y, 0); the ray runs from the camera through it.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) {
			return new Ray(transform.position, new Vector3(position.x, position.y, 0) - transform.position);
		}
	}

	public static class Physics {
		/// <summary>
		/// Casts against the colliders of shown objects; the nearest hit within distance wins.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
			hit = new RaycastHit();
			float best = distance;
			foreach (var c in Engine.Shown<Collider>()) {
				float t = c.Entry(ray);
				if (t >= 0 && t <= best) {
					best = t;
					hit = new RaycastHit { point = ray.origin + ray.direction * t, collider = c };
				}
			}
			return hit.collider != null;
		}

		/// <summary>
		/// Moves rigidbodies over dt, then tells both objects of each pair of boxes that has just begun to overlap.
		/// </summary>
		internal static void Step(float dt) {
			foreach (var body in Engine.Shown<Rigidbody>())
				body.transform.position = body.transform.position + body.velocity * dt;
			var colliders = Engine.Shown<Collider>();
			var touching = new System.Collections.Generic.HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Length; i++)
				for (int j = i + 1; j < colliders.Length; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (!a.Overlaps(b))
						continue;
					touching.Add((a, b));
					if (Engine.touching.Contains((a, b)) || Engine.touching.Contains((b, a)))
						continue;
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.SendMessage("OnTriggerEnter", b);
						b.gameObject.SendMessage("OnTriggerEnter", a);
					} else {
						a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject });
						b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject });
					}
				}
			Engine.touching = touching;
		}
	}
}
