/*
 * Destroys any object tagged Muha that enters this trigger collider.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {
				
		void OnTriggerEnter(Collider coll){
						if (coll.gameObject.CompareTag ("Muha")) {
						Destroy (coll.gameObject);
		}
		}
}
