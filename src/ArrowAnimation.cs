/*
 * Bobs the object up and down around its starting height on a cosine wave, one full cycle every
 * period seconds.
 */
using UnityEngine;

public class ArrowAnimation : MonoBehaviour {

	private float timer;
	private Vector3 initialPos;
	public float bounceHeight = 4;
	public float period = 3;

	void Start () 
	{
		timer = 0;
		initialPos = transform.position;
	}

	void Update () 
	{
		timer += Time.deltaTime;
		Vector3 pos = initialPos;
		// At timer 0 the cosine is 1, so the object starts bounceHeight above its start height.
		pos.y = initialPos.y + bounceHeight * Mathf.Cos(2 * Mathf.PI * timer / period);
		transform.position = pos;
	}
}
