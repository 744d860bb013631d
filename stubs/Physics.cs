// Stand-in for Unity's physics types (Rigidbody, ConstantForce, Collider, SphereCollider, Collision, Ray,
// RaycastHit): they hold their state and forces change velocity, but nothing moves by itself; host/ says
// where the ball goes with contacts.
namespace UnityEngine
{
	public enum RigidbodyConstraints { None = 0 }

	public enum ForceMode { Force, Impulse }

	public class Rigidbody : Component
	{
		const float FixedDeltaTime = 0.02f;

		public Vector3 velocity, angularVelocity;
		public RigidbodyConstraints constraints;
		public bool useGravity = true;
		public float mass = 1f;

		Vector3 Change(Vector3 force, ForceMode mode) { return mode == ForceMode.Impulse ? force / mass : force / mass * FixedDeltaTime; }

		/// <summary>
		/// Force mode changes velocity at once by force / mass × 0.02, where Unity applies it at
		/// the next physics step.
		/// </summary>
		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { velocity += Change(force, mode); }

		public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }

		public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angularVelocity += Change(torque, mode); }
	}

	public class ConstantForce : Behaviour
	{
		public Vector3 force;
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
	}

	public class Collider : Component
	{
		public virtual bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		public Vector3 center;

		public override bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			// Scales by x alone, while Unity's sphere collider uses the largest of the three scale
			// axes.
			float r = radius * transform.localScale.x;
			Vector3 toCenter = transform.position + center - ray.origin;
			float along = Vector3.Dot(toCenter, ray.direction);
			float gap = toCenter.magnitude * toCenter.magnitude - along * along;
			if (gap > r * r)
				return false;
			float d = along - System.MathF.Sqrt(r * r - gap);
			if (d < 0 || d > maxDistance)
				return false;
			hitInfo = new RaycastHit { point = ray.origin + ray.direction * d, distance = d };
			return true;
		}
	}

	public class Collision
	{
		public Collision(Collider other) { collider = other; }

		public Collider collider { get; private set; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
