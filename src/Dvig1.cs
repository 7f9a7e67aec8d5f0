using UnityEngine;

/// <summary>
/// Moves the object toward negative world z at 10 units per second during Play. Its fixed rotation
/// is set only if Play is already active at Start.
/// </summary>
public class Dvig1 : MonoBehaviour {

		void Start () {
				if (NGameMenu.Instance.state == NGameMenu.State.Play) {
						transform.rotation = Quaternion.Euler (new Vector3 (270, 180, 0));
				}
		
		}

		void Update () {
				if(NGameMenu.Instance.state == NGameMenu.State.Play) {
						transform.position -= Vector3.forward * Time.deltaTime * 10;
						 }
		}
}
