using UnityEngine;

/// <summary>
/// Destroys its object once more than LifeTime seconds have passed.
/// </summary>
public class LifetimeDestroyer : MonoBehaviour {

		public float LifeTime;
		private float timer = 0;
		
		// Update is called once per frame
		void Update () 
		{
		if (timer > LifeTime)
		{
		Destroy(gameObject);
		} else {
		timer += Time.deltaTime;
		}   
		}
}
