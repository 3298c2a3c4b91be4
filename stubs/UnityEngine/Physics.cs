// Plain stand-in of the Unity engine's physics (UnityEngine), not the engine: no solver and no
// overlap detection; colliders are boxes the host sets, and rays are cast against them.
using System;
using System.Linq;

namespace UnityEngine {

	public class Collider : Component {
		public bool isTrigger;
		/// <summary>Stand-in only: the collider's box in world space, set by the host.</summary>
		public Bounds bounds;
	}

	public struct WheelHit {
		public Vector3 point;
	}

	public class WheelCollider : Collider {
		public float radius = 0.5f;
		public float suspensionDistance = 0.3f;
		/// <summary>Stand-in only: the wheel's turns a minute, set by the host in place of the solver.</summary>
		public float rpm;

		/// <summary>Casts straight down from the wheel over the suspension and radius, ignoring triggers.</summary>
		public bool GetGroundHit(out WheelHit hit) {
			RaycastHit ground;
			bool grounded = Physics.Cast(transform.position, -transform.up, suspensionDistance + radius, this, false, out ground);
			hit = new WheelHit { point = ground.point };
			return grounded;
		}
	}

	public class Rigidbody : Component {
		/// <summary>Stand-in only: the forces added, and their torque about the body's position.</summary>
		public Vector3 totalForce, totalTorque;

		public void AddForceAtPosition(Vector3 force, Vector3 position) {
			totalForce += force;
			totalTorque += Vector3.Cross(position - transform.position, force);
		}
	}

	public struct RaycastHit {
		public Vector3 point;
		public Collider collider;
		public float distance;
	}

	public static class Physics {
		/// <summary>Hits the nearest active collider box that the ray crosses within maxDistance.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance) {
			return Cast(origin, direction, maxDistance, null, true, out hitInfo);
		}

		internal static bool Cast(Vector3 origin, Vector3 direction, float maxDistance, Collider skip, bool hitTriggers, out RaycastHit hit) {
			hit = new RaycastHit();
			bool found = false;
			Vector3 d = direction / (float)Math.Sqrt(Vector3.Dot(direction, direction));
			foreach (Collider c in GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider>())) {
				float t;
				if (c != skip && (hitTriggers || !c.isTrigger) && Enter(c.bounds, origin, d, out t) && t <= maxDistance && (!found || t < hit.distance)) {
					found = true;
					hit = new RaycastHit { point = origin + d * t, collider = c, distance = t };
				}
			}
			return found;
		}

		// Slab test: t is where the ray enters the box, 0 when it starts inside.
		static bool Enter(Bounds b, Vector3 origin, Vector3 d, out float t) {
			t = 0;
			if (b.size.x == 0 && b.size.y == 0 && b.size.z == 0)
				return false;
			float far = float.MaxValue;
			float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
			float[] c = { b.center.x, b.center.y, b.center.z }, half = { b.size.x / 2, b.size.y / 2, b.size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (dir[i] == 0) {
					if (Math.Abs(o[i] - c[i]) > half[i])
						return false;
					continue;
				}
				float t1 = (c[i] - half[i] - o[i]) / dir[i], t2 = (c[i] + half[i] - o[i]) / dir[i];
				t = Math.Max(t, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return t <= far;
		}
	}
}
