using UnityEngine;

/* ShipEngine.cs
 * 
 * This is a dedicated class for motor-vessel type vehicle. The vehicle has simulated navigational physics. 
 * The acceleration force and resistance data of the vessel can be configured by user.
 * 
 * Setting RigidBody parameter is also required:
 	- Mass	: Mass of the vehicle
	- Drag	: Air resistance
	- Angular Drag : Rotation resistance
	- Don't check "Use Gravity" (-> uncheck)
 */
[RequireComponent(typeof(Rigidbody))]
public class ShipEngine : MonoBehaviour
{
		public float maxSpeed = 100;
		public float accel = 100;
		public float mobility = 10;
		public float dragMult = 0.1f;
		public float waterLevel = 0;
		public float draft = 0;
		public ParticleEmitter waterTrail;
		public float minSpeedToTrailing = 0;
		public float forwardRoll;
		public float backRoll;
		public float sidewayRoll;
		public Transform centerOfMass = null;
		public Transform shipMeshTform = null;
		private Vector3 startShipMeshEuler = new Vector3();
		private bool lifting = true;
		public float waterFriction = 200;
	
		protected float boost = 0;
		protected float steer = 0;
		protected Transform tform;
		protected Rigidbody rbody;
		private Vector3 relativeVelocity = new Vector3 ();

	/// <summary>
	/// Needs an animation component and shipMeshTform assigned, or Start throws.
	/// </summary>
	protected virtual void Start ()
	{
		tform = transform;
		rbody = rigidbody; 		
		animation.playAutomatically = true;
		startShipMeshEuler = shipMeshTform.localEulerAngles;
		if (centerOfMass) {
			rbody.centerOfMass = centerOfMass.localPosition;
		}
	}
	
	#region Update
	protected virtual void Update ()
	{
		UpdateWaterTrail ();
	}
	
	protected virtual void UpdateWaterTrail ()
	{
		if (waterTrail) {
			if (rbody.velocity.magnitude > minSpeedToTrailing) {
				waterTrail.emit = true;
			} else {
				waterTrail.emit = false;
			}
		}
	}

	/// <summary>
	/// Tilts only the mesh, pitching back under positive boost, forward under negative, and banking
	/// by steer; the body is then eased back to upright.
	/// </summary>
	protected virtual void UpdateRoll ()
	{
		if (boost > 0) {
			shipMeshTform.localRotation = Quaternion.Lerp (shipMeshTform.localRotation,
				Quaternion.Euler (startShipMeshEuler.x - backRoll, startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime); 
		} else if (boost < 0) {	
			shipMeshTform.localRotation = Quaternion.Lerp (shipMeshTform.localRotation,
				Quaternion.Euler (startShipMeshEuler.x + forwardRoll, startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime);
		} else {
			shipMeshTform.localRotation = Quaternion.Lerp (shipMeshTform.localRotation,
				Quaternion.Euler (startShipMeshEuler.x, startShipMeshEuler.y, startShipMeshEuler.z - sidewayRoll * steer), Time.deltaTime);
		}
		tform.rotation = Quaternion.Lerp (tform.rotation, Quaternion.Euler (0, tform.eulerAngles.y, 0), Time.deltaTime);
	}
	#endregion Update
	
	#region FixedUpdate
	protected virtual void FixedUpdate ()
	{
		// Velocity in local space, so z is forward speed.
		relativeVelocity = tform.InverseTransformDirection (rbody.velocity);
		UpdateSail ();
		UpdateSteering ();
		UpdateDrag ();
		UpdateRoll ();
		ApplyGravity ();
	}

	protected virtual void UpdateSail ()
	{
			// Reads the tagged player each physics step, not necessarily this ship.
			float playerHeight = GameObject.FindGameObjectWithTag ("Player").transform.position.y;
			float impulse = accel * rbody.mass * boost * Time.deltaTime;
			float frictionImpulse = waterFriction * rbody.mass * Time.deltaTime ;
			float friction = frictionImpulse * (relativeVelocity.magnitude * 0.1f) ;
			// Forward thrust stops once the speed reaches maxSpeed.
			if (rigidbody.velocity.magnitude < maxSpeed)
			rbody.AddForce (tform.forward * impulse);
			// lifting flips to false at player height 25 and back to true at 15, so lift is on only
			// while climbing in that band.
			if (lifting) 
			{
					rbody.AddForce (tform.up * impulse);
			
					if (playerHeight >= 25)
					lifting = false;
			} 

			if (!lifting && playerHeight <= 15)
			lifting = true;

			// Falling to height 0 or below is a loss; this fires every step while it lasts.
			if (playerHeight <= 0) 
			{

					NGameMenu.Instance.OnLost();
			}

			// Resistance grows with speed: frictionImpulse times a tenth of the relative speed.
			rbody.AddForce (-rbody.velocity.normalized * friction );

		}

	protected virtual void UpdateSteering ()
	{
		// Sign of forward speed flips steering when moving backwards.
		rbody.AddTorque (Mathf.Sign (relativeVelocity.z) * mobility * steer * tform.up * Time.deltaTime, ForceMode.Acceleration);
	}

	protected virtual void UpdateDrag ()
	{
		rbody.AddForce (-tform.right * relativeVelocity.x * dragMult);
	}
	
	/// <summary>
	/// Adds upward force countering gravity, from 2 to 3 times its weight while below waterLevel,
	/// and none above it.
	/// </summary>
	protected virtual void ApplyGravity ()
	{
		float mult = 0;
		if (tform.position.y < waterLevel) {
			// Example: waterLevel 0, draft 0, y -1 divides by zero; with draft 2, y -1 gives 0.5,
			// clamped to 2.
			mult = Mathf.Abs ((waterLevel - tform.position.y) / (waterLevel - Mathf.Abs (draft)));
			mult = Mathf.Clamp (mult, 2, 3);
		}
		rbody.AddForce (-Physics.gravity * rbody.mass * mult);
	}

	protected virtual void ApplyGravityPoints ()
	{
	}
	#endregion FixedUpdate
}
