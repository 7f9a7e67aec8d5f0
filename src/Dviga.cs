using UnityEngine;

/// <summary>
/// Moves the object toward positive world x at 10 units per second, but only while in Play.
/// </summary>
public class Dviga : MonoBehaviour {
				void Start () {
	
				}

	void Update () {
				if (NGameMenu.Instance.state == NGameMenu.State.Play) {
						transform.position += Vector3.right * Time.deltaTime * 10;
				}
		}
}
