// Stand-in for the Unity engine's physics types (UnityEngine: Rigidbody, Collider, WheelCollider
// and their structs): no simulation; they keep what the scripts set, and the console host sets
// what the physics would report (wheel rpm and ground contact force).
namespace UnityEngine
{
	public enum RigidbodyInterpolation
	{
		None,
		Interpolate
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass;
		public float drag;
		public float angularDrag;
		public RigidbodyInterpolation interpolation;
		public Vector3 centerOfMass;
		/// <summary>The forces given to AddForce, added up; the host clears it each frame.</summary>
		public Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force = this.force + force;
		}
	}

	public class Collider : Component
	{
	}

	public class WheelCollider : Collider
	{
		public float rpm;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;
		public float mass;
		public float suspensionDistance;
		public JointSpring suspensionSpring;
		public WheelFrictionCurve forwardFriction;
		public WheelFrictionCurve sidewaysFriction;
		/// <summary>The ground contact force that the host sets; 0 is a wheel in the air.</summary>
		public float contactForce;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			hit.force = contactForce;
			return contactForce != 0;
		}
	}

	public struct JointSpring
	{
		public float spring;
		public float damper;
	}

	public struct WheelFrictionCurve
	{
		public float extremumSlip;
		public float extremumValue;
		public float asymptoteSlip;
		public float asymptoteValue;
		public float stiffness;
	}

	public struct WheelHit
	{
		public float force;
	}
}
