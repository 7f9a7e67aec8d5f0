/*
 * Orbits the object around RotatePoint's position, about RotateVector, at Speed degrees per
 * second. The pivot is read each frame, so it can move.
 */
using UnityEngine;

public class RotateAroundScript : MonoBehaviour {
	//точка вращения
	public Transform RotatePoint;
	//скорость вращения 
	public float Speed = 1;
	//вектор вращения
	public Vector3 RotateVector = new Vector3(0,1,0);
	
	void Start () 
	{
	}

	void Update () 
	{
		transform.RotateAround(RotatePoint.position, RotateVector, Speed * Time.deltaTime);
	}
}
