// Stand-in for the Unity engine's physics and cameras: axis-aligned boxes, rays and plain
// velocity steps, enough for the game's scripts to run without Unity.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// An axis-aligned box at its object's position, moved by center and as large as size.
	/// </summary>
	public class Collider : Behaviour {
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 min {
			get { return transform.position + center - size * 0.5f; }
		}

		internal Vector3 max {
			get { return min + size; }
		}

		/// <summary>
		/// A ray that starts inside the box does not hit it.
		/// </summary>
		internal bool Hits (Vector3 origin, Vector3 direction, out float distance) {
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			distance = 0;
			for (int i = 0; i < 3; i++) {
				if (Math.Abs(direction[i]) < 1e-6f) {
					if (origin[i] < min[i] || origin[i] > max[i]) return false;
					continue;
				}
				float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			return near >= 0 && near <= far;
		}

		internal bool Overlaps (Collider other) {
			for (int i = 0; i < 3; i++) {
				if (min[i] >= other.max[i] || other.min[i] >= max[i]) return false;
			}
			return true;
		}
	}

	public class BoxCollider : Collider {
	}

	/// <summary>
	/// Each physics step a body that is not kinematic moves by its velocity.
	/// </summary>
	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool isKinematic;
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray (Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
	}

	public class Collision {
		public Collider collider;
	}

	public class ControllerColliderHit {
		public Collider collider { get; set; }
	}

	public static class Physics {
		static HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		public static bool Raycast (Ray ray, out RaycastHit hit) {
			return Raycast(ray.origin, ray.direction, out hit, float.PositiveInfinity);
		}

		/// <summary>
		/// The nearest enabled collider of an active object within maxDistance.
		/// </summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) {
			hit = new RaycastHit();
			direction = direction.normalized;
			foreach (Collider c in Colliders()) {
				float distance;
				if (!c.Hits(origin, direction, out distance) || distance > maxDistance || (hit.collider && distance >= hit.distance)) continue;
				hit.collider = c;
				hit.distance = distance;
			}
			return hit.collider;
		}

		static List<Collider> Colliders () {
			List<Collider> all = new List<Collider>();
			foreach (Object c in Object.FindObjectsOfType(typeof(Collider))) if (((Collider)c).enabled) all.Add((Collider)c);
			return all;
		}

		/// <summary>
		/// Moves the bodies, then tells both sides of each pair that begins to overlap (one with
		/// a Rigidbody): OnTriggerEnter where either is a trigger, else OnCollisionEnter, and
		/// OnCollisionExit when they part.
		/// </summary>
		internal static void Step () {
			foreach (Object o in Object.FindObjectsOfType(typeof(Rigidbody))) {
				Rigidbody body = (Rigidbody)o;
				if (!body.isKinematic) body.transform.position += body.velocity * Time.fixedDeltaTime;
			}
			List<Collider> all = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					Collider a = all[i], b = all[j];
					if ((!a.GetComponent<Rigidbody>() && !b.GetComponent<Rigidbody>()) || !a.Overlaps(b)) continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (touching.Contains(pair)) continue;
					if (a.isTrigger || b.isTrigger) {
						a.gameObject.Receive("OnTriggerEnter", b, true);
						b.gameObject.Receive("OnTriggerEnter", a, true);
					} else {
						a.gameObject.Receive("OnCollisionEnter", new Collision { collider = b }, true);
						b.gameObject.Receive("OnCollisionEnter", new Collision { collider = a }, true);
					}
				}
			}
			foreach (Tuple<Collider, Collider> pair in touching) {
				if (now.Contains(pair) || pair.Item1.isTrigger || pair.Item2.isTrigger || !pair.Item1 || !pair.Item2) continue;
				pair.Item1.gameObject.Receive("OnCollisionExit", new Collision { collider = pair.Item2 }, true);
				pair.Item2.gameObject.Receive("OnCollisionExit", new Collision { collider = pair.Item1 }, true);
			}
			touching = now;
		}
	}

	public class Camera : Behaviour {
		/// <summary>
		/// The first enabled camera on an object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = go.GetComponent<Camera>();
					if (c && c.enabled) return c;
				}
				return null;
			}
		}

		/// <summary>
		/// Orthographic, one unit a pixel: from the camera moved by x along its right and y along
		/// its up, looking along its forward.
		/// </summary>
		public Ray ScreenPointToRay (Vector3 position) {
			Quaternion r = transform.rotation;
			return new Ray(transform.position + r * Vector3.right * position.x + r * Vector3.up * position.y, r * Vector3.forward);
		}
	}
}
