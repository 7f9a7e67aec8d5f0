using UnityEngine;

/*
The class sound script for linear points motion.
It creates a Bezier3 curve that takes as parameters the position of the start, the position of the end point and a center.
The center is used to construct the Bezier curve and modifies the trajectory of the object.

WARNING ! not to be used with Bezier spline or any type of spline. This script is only for Bezier3 type curve.

 */


public class Bezier3
{
	public Vector3 a;
	public Vector3 b;
	public Vector3 c;
	
	public Bezier3(Vector3 a, Vector3 b, Vector3 c)
	{
		this.a=a;
		this.b=b;
		this.c=c;
	}
	/// <summary>
	/// Quadratic Bezier: t 0 gives a, 1 gives c, and b bends the curve toward itself.
	/// </summary>
	public virtual Vector3 GetPoint(float t)
	{
		float u = 1 - t;
		float tt = t*t;
		float uu = u*u;
		
		float x = uu * a.x + 2 * u * t*b.x + tt *c.x;
		float y = uu * a.y + 2 * u * t*b.y + tt *c.y;
		float z = uu * a.z + 2 * u * t*b.z + tt *c.z;
		
		return new Vector3(x,y,z);
	}
}

/// <summary>
/// Keeps a quadratic curve from start to target, with its control point raised above the midpoint.
/// </summary>
public class SplineMove : MonoBehaviour {

		//reference to the start and end point transform
		public Transform start;
		//the position of the start point , used instead of "start" transform
		public Vector3 startPos;

		public Transform target;
		public Vector3 targetPos;
		
		//number of points for the curve drawing.
		public int SpheresCount;

		private Vector3 targetLastPosition;
		private Vector3 center;

		public Bezier3 curve;
		
		private float timer;
		//when the preview is activated, update will move the spheres constructing the curve along it
		private bool isPreviewEnabled;
		//sphere prefab used for creating the preview
		public GameObject spherePrefab;
		//the preview is created only when this variable is true
		public bool displayPreview;
		
		GameObject[] spheres;
		
		void Start () {

				// From scene index 5 on, the inspector count is overridden with 40.
				if (Application.loadedLevel >= 5) {		
						SpheresCount = 40;
				}

				//updates object position
				if (start != null)
						startPos = start.transform.position;
				else if (startPos == Vector3.zero) {
						startPos = transform.position;
				}
				if (target != null) {
					targetPos = target.transform.position;
				}

				//draws the initial curve
				changeBezier();
				//if there is a preview, then create the spheres array
				if (displayPreview) {
						spheres = new GameObject[SpheresCount];
						for (int i = 0; i < SpheresCount; i++) {
				
								// Preview spheres are parked far off-screen until placed.
								spheres [i] = (GameObject)Instantiate (spherePrefab, new Vector3 (-9999, -9999, -9999), Quaternion.identity);
						}
				} else {
						// A preview created here stays off until ShowPreview is called.
						isPreviewEnabled = false;
				}
				if (target != null) {
						targetLastPosition = target.transform.position;
				} else {
						targetLastPosition = targetPos;
				}
		}
	
		void Update () {
				if (target != null) {
						targetPos = target.transform.position;
				}

				if (start != null) //if there is a start transform, then updates the position. Otherwise the initial position will be used.
						if (start.transform.position != startPos)
								startPos = start.transform.position;
				if (targetPos != targetLastPosition) //if the target moved, then updates the curve.
						changeBezier();

				if (isPreviewEnabled) {
						if (targetPos != targetLastPosition) {
								for (int i = 0; i < spheres.Length; i++) {						
										// Example: 40 spheres gives t step 0.025, running t from
										// 0 to 0.975.
										spheres [i].transform.position = curve.GetPoint ((float) i / spheres.Length);
								}
						}
						if (target != null) {
								targetLastPosition = target.transform.position;
						} else {
								targetLastPosition = targetPos;
						}
				}
		}
		
		//create/update the curve trajectory
		void changeBezier()
		{
				// The midpoint lies halfway from startPos to the target.
				Vector3 toTarget = targetPos - startPos;
				Vector3 midPoint = Vector3.MoveTowards (startPos, targetPos, toTarget.magnitude / 2);
				// Control point height equals half the distance, so longer arcs rise higher.
				center = midPoint + Vector3.up * toTarget.magnitude / 2;
				curve = new Bezier3 (startPos, center, targetPos);
		}
		//enable the preview
		public void ShowPreview()
		{
				// Spheres are created once and reused.
				if (spheres == null) {
						spheres = new GameObject[SpheresCount];
						for (int i = 0; i < SpheresCount; i++) {
				
								spheres [i] = (GameObject)Instantiate (spherePrefab, new Vector3 (-9999, -9999, -9999), Quaternion.identity);
						}
				}
				for (int i = 0; i < spheres.Length; i++) {
						spheres [i].transform.position = curve.GetPoint ((float) i / spheres.Length);
				}
				isPreviewEnabled = true;

		}
		//disable the preview
		public void HidePreview()
		{
				isPreviewEnabled = false;
				if (spheres == null)
						return;
				for (int i = 0; i < spheres.Length; i++) {			
						spheres [i].transform.position = new Vector3 (-9999, -9999, -9999);
				}
		}
}
