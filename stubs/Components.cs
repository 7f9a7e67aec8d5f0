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
		public Vector3 velocity;
		public Vector3 centerOfMass;

		public void AddForce (Vector3 force, ForceMode mode = ForceMode.Force) {
		}

		public void AddTorque (Vector3 torque, ForceMode mode = ForceMode.Force) {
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
