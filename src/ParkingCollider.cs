using UnityEngine;

/// <summary>
/// Exposes through IsCollided whether a collider tagged Player is currently inside this trigger.
/// The flag is set during trigger contact and cleared on exit.
/// </summary>
public class ParkingCollider : MonoBehaviour {

	private bool isCollided;
	public bool IsCollided
	{
		get
		{
			return isCollided;
		}
	}

	void Start()
	{
		isCollided = false;
	}

	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag== "Player")
		{
			isCollided = true;
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag== "Player")
		{
			isCollided = false;
		}
	}
}
