// Stand-in for the Unity engine: physics. Colliders are axis-aligned boxes on active objects;
// rays meet them from outside; bodies move by their velocity, with gravity, each fixed step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// Boxes here ignore the object's rotation and scale, unlike Unity's BoxCollider, and Step
	/// applies no drag to bodies.
	/// </summary>
	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;
	}

	public class Rigidbody : Component
	{
		public float mass = 1f;
		public float drag;
		public float angularDrag = 0.05f;
		public Vector3 velocity;
		public bool useGravity = true;

		public void AddForce(Vector3 force, ForceMode mode)
		{
			// The mode is ignored, so every call acts as ForceMode.Force over one fixed step. In
			// Unity, Impulse and VelocityChange change the velocity at once, without that step.
			velocity += force / mass * Engine.FixedStep;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		const int DefaultLayers = ~(1 << 2);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			RaycastHit[] hits = RaycastAll(origin, direction, maxDistance);
			hitInfo = hits.OrderBy(h => h.distance).FirstOrDefault();
			return hits.Length > 0;
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance)
		{
			return RaycastAll(origin, direction, maxDistance, DefaultLayers);
		}

		/// <summary>
		/// Every box on a layer of the mask that the ray enters within maxDistance.
		/// </summary>
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			Vector3 d = direction.normalized;
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (GameObject go in Engine.Scene)
			{
				if ((layerMask & (1 << go.layer)) == 0 || !go.activeInHierarchy) continue;
				foreach (BoxCollider box in go.components.OfType<BoxCollider>())
				{
					float t;
					if (Enter(origin, d, go.transform.position + box.center, box.size / 2, out t) && t <= maxDistance)
						hits.Add(new RaycastHit { collider = box, point = origin + d * t, distance = t });
				}
			}
			return hits.ToArray();
		}

		static bool Enter(Vector3 o, Vector3 d, Vector3 c, Vector3 h, out float t)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, lo = { c.x - h.x, c.y - h.y, c.z - h.z }, hi = { c.x + h.x, c.y + h.y, c.z + h.z };
			for (int i = 0; i < 3; i++)
			{
				if (ds[i] == 0) { if (os[i] < lo[i] || os[i] > hi[i]) { t = 0; return false; } continue; }
				float a = (lo[i] - os[i]) / ds[i], b = (hi[i] - os[i]) / ds[i];
				near = System.Math.Max(near, System.Math.Min(a, b));
				far = System.Math.Min(far, System.Math.Max(a, b));
			}
			t = near;
			return near <= far && near >= 0;
		}

		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.SceneObjects())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body == null || !go.activeInHierarchy) continue;
				if (body.useGravity) body.velocity += gravity * dt;
				go.transform.position += body.velocity * dt;
			}
		}
	}
}
