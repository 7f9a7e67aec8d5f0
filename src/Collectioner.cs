/*
 * Counts the objects tagged ObjectTag when the scene starts. Each collision with one of them
 * spawns the optional Explosion, adds one to CurrentCount and destroys that object. Once every
 * counted object is collected, the win is reported.
 */
using UnityEngine;

public class Collectioner : MonoBehaviour {


		public GameObject Explosion;
		public string ObjectTag;
		public bool ShowInfo = false;
		public int TotalCount;
		public int CurrentCount;

		void Start () {
			TotalCount = GameObject.FindGameObjectsWithTag(ObjectTag).Length;
		}
	
		void Update () 
		{
		 // This check runs every frame from then on. If no tagged objects exist at start,
		 // TotalCount is 0 and the win fires on the first frame.
		 if (CurrentCount >= TotalCount)
		{
				NGameMenu.Instance.OnWon();
		  }
		  }
		  
		   void OnCollisionEnter(Collision other)
		  {
		  if(other.gameObject.tag == ObjectTag)
		  {
		  if(Explosion != null)
		   {
		   Instantiate(Explosion, other.transform.position, other.transform.rotation);
		   }
		   CurrentCount++;
		   Destroy (other.gameObject);
		   }
		   }
}
