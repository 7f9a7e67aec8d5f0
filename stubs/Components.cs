// Stand-in for the engine's physics, render, sound and animation components: only what the scripts call.
using System;

namespace UnityEngine {

	public class Collider : Component {
	}

	/// <summary>What the host hands to OnCollisionEnter.</summary>
	public class Collision {
		public GameObject gameObject;
		public ContactPoint[] contacts = new ContactPoint[0];
		public Transform transform => gameObject.transform;
	}

	public struct ContactPoint {
		public Vector3 normal;
	}

	public enum ForceMode { Force, Acceleration }

	public class Rigidbody : Component {
		public float mass = 1;
		public bool useGravity = true;
		public Vector3 velocity, angularVelocity, centerOfMass;
		Vector3 acceleration, angularAcceleration;

		/// <summary>A force is divided by mass, an acceleration taken as given; they add up within a step.</summary>
		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) {
			acceleration += mode == ForceMode.Force ? force / mass : force;
		}

		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force) {
			angularAcceleration += mode == ForceMode.Force ? torque / mass : torque;
		}

		/// <summary>Ends a fixed step: integrates the sums, and gravity while useGravity, into the motion.</summary>
		internal void Step (float deltaTime) {
			velocity += (acceleration + (useGravity ? Physics.gravity : Vector3.zero)) * deltaTime;
			angularVelocity += angularAcceleration * deltaTime;
			transform.position += velocity * deltaTime;
			transform.rotation = Quaternion.AngleAxis (angularVelocity.magnitude * deltaTime * 180 / MathF.PI, angularVelocity) * transform.rotation;
			acceleration = angularAcceleration = Vector3.zero;
		}
	}

	public struct Bounds {
		public Vector3 center;
	}

	public class Material {
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component {
		/// <summary>Set by the host.</summary>
		public Bounds bounds;
		public Material material = new Material ();
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		public bool mute;

		/// <summary>The speaker's part: names the clip on the console unless muted.</summary>
		public void PlayOneShot (AudioClip clip) {
			if (!mute)
				Console.WriteLine ("sound: " + clip.name);
		}
	}

	public class ParticleEmitter : Component {
		public bool emit;
	}

	public class Animation : Component {
		public bool playAutomatically;
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public RequireComponent (Type type) {
		}
	}
}
