using UnityEngine;

/// <summary>
/// Makes the object wander between random target points within maxDist of its starting position.
/// The targets keep the start height. Each frame it moves straight toward the target and gradually
/// turns to face it. When it gets within 0.1 units, it picks a new target. A collision replaces the
/// target.
/// </summary>
public class FishMovements : MonoBehaviour {
	
	public Vector3 startingPoint;
	public float maxDist;
	public Vector3 rndShift;
		
		void Start () {
				startingPoint = transform.position;
				// The sphere point gets its y reset, so targets fall within a horizontal disc of
				// radius maxDist.
				rndShift = startingPoint + maxDist * Random.insideUnitSphere;
				rndShift.y = startingPoint.y;
		}
				
		void Update ()
		{
		if (Vector3.Distance (transform.position, rndShift) > 0.1f)
						{
								// The step is Time.deltaTime, so the speed is one unit per second
								// whatever maxDist is.
								transform.position = Vector3.MoveTowards (transform.position, rndShift, Time.deltaTime);
								var rotation = Quaternion.LookRotation (rndShift - transform.position);
								// Lerping by deltaTime covers only part of the turn each frame, so
								// the heading eases in.
								transform.rotation = Quaternion.Lerp (transform.rotation, rotation, Time.deltaTime);
								} else
						{
								rndShift = startingPoint + maxDist * Random.insideUnitSphere;
								rndShift.y = startingPoint.y;
								}
		}

	
		void OnCollisionEnter(Collision collision)
		{
		Debug.Log ("Collision");
				// When there are several contacts, the last one's normal sets the target.
				foreach (ContactPoint contact in collision.contacts)
		{
		// A contact sends the target along the contact normal, maxDist from the start point.
		rndShift = startingPoint + maxDist * contact.normal;
		rndShift.y = startingPoint.y;
		}
		}
}
