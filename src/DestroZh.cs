/*
 * Destroys any object tagged Zhuk that enters this trigger collider.
 */
using UnityEngine;

public class DestroZh : MonoBehaviour {

	void OnTriggerEnter(Collider coll){
		if (coll.gameObject.CompareTag ("Zhuk")) {
			Destroy (coll.gameObject);}
			}
}
