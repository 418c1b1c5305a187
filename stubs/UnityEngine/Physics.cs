// Stand-in for the Unity engine: physics values and a ray test against box colliders. There is no
// simulation; contacts reach the scripts as messages that the host sends.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		public static Vector3 gravity { get; set; }

		/// <summary>The nearest active box collider that the ray enters within distance; a ray that starts inside a box misses it.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			Ray ray = new Ray(origin, direction);
			foreach (GameObject go in Engine.ActiveObjects())
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box && box.Raycast(ray, out RaycastHit hit, distance) && (!found || hit.distance < hitInfo.distance))
				{
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
	}

	public enum ForceMode { VelocityChange }

	public class Rigidbody : Component
	{
		public float mass = 1;
		public float drag = 0;
		public float angularDrag = 0.05f;
		public bool freezeRotation;
		public Vector3 velocity;

		public void AddForce(Vector3 force, ForceMode mode) { velocity += force; }
	}

	public class PhysicMaterial : Object
	{
		public float dynamicFriction = 0.6f;
		public float staticFriction = 0.6f;
	}

	public class Collider : Component
	{
		PhysicMaterial instance;

		public PhysicMaterial material { get { return instance ?? (instance = new PhysicMaterial()); } }

		/// <summary>The rigidbody on this object or the nearest parent that has one.</summary>
		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t; t = t.parent)
					if (t.rigidbody) return t.rigidbody;
				return null;
			}
		}

		/// <summary>How far along the ray (a direction of length one) it enters this collider, or -1; only a box is tested.</summary>
		internal virtual float Entry(Vector3 origin, Vector3 direction) { return -1; }

		/// <summary>Whether the ray enters this collider within maxDistance; a ray that starts inside it misses it.</summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			float near = Entry(ray.origin, ray.direction);
			bool hit = near >= 0 && near <= maxDistance;
			hitInfo = hit ? new RaycastHit { point = ray.origin + ray.direction * near, distance = near } : default(RaycastHit);
			return hit;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public Vector3 size = Vector3.one;

		internal override float Entry(Vector3 origin, Vector3 direction)
		{
			// The ray in the box's own space; the mapping is affine, so distances along it stay the same.
			Vector3 o = transform.InverseTransformPoint(origin) - center;
			Vector3 d = transform.InverseTransformPoint(origin + direction) - center - o;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			for (int i = 0; i < 3; i++)
			{
				float half = size[i] * 0.5f;
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < -half || o[i] > half) return -1;
					continue;
				}
				float t1 = (-half - o[i]) / d[i], t2 = (half - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near > far ? -1 : near;
		}
	}

	/// <summary>rpm, isGrounded and groundHit are what the host's physics reports; the host sets them.</summary>
	public class WheelCollider : Collider
	{
		public Vector3 center = Vector3.zero;
		public float radius = 0.5f;
		public float suspensionDistance = 0.1f;
		public float steerAngle;
		public float rpm;
		public bool isGrounded;
		public WheelHit groundHit;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = isGrounded ? groundHit : default(WheelHit);
			return isGrounded;
		}
	}

	public struct WheelHit
	{
		public Vector3 point;
		public float sidewaysSlip;
	}

	/// <summary>Built by the host for OnCollisionEnter and OnCollisionStay messages.</summary>
	public class Collision
	{
		public Collider collider;
		public Vector3 relativeVelocity;
		public ContactPoint[] contacts = new ContactPoint[0];

		public GameObject gameObject { get { return collider.gameObject; } }
		public Transform transform { get { return collider.transform; } }
		public Rigidbody rigidbody { get { return collider.attachedRigidbody; } }
	}

	public struct ContactPoint
	{
		public Vector3 point;
		public Vector3 normal;
	}

	public static class LayerMask
	{
		/// <summary>The layer that the host named so in Engine.layers, or -1.</summary>
		public static int NameToLayer(string layerName) { return Array.IndexOf(Engine.layers, layerName); }
	}
}
