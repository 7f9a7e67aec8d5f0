using UnityEngine;

/// <summary>
/// Spins by Speed degrees per second, about the renderer's bounds center or about the pivot.
/// </summary>
public class RotatorScript : MonoBehaviour {
	//скорость вращения 
	public float Speed = 1;
	//вектор вращения
	public Vector3 RotateVector = new Vector3(0,1,0);
	public bool BoundsCenterMode = false;
	
	// Use this for initialization
	void Start () 
	{
	}
	// Update is called once per frame
	void Update () 
	{
		if(BoundsCenterMode)
		{			
			// Needs a renderer on this object.
			transform.RotateAround(renderer.bounds.center, RotateVector, Speed * Time.deltaTime);
		} else {
			transform.RotateAround(transform.position, RotateVector, Speed * Time.deltaTime);
		}
	}
}
