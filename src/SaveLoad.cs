using UnityEngine;

public class SaveLoad : MonoBehaviour {
	public int record;
	// Use this for initialization
	void Start () {

		}

		// Update is called once per frame
		void Update () {

		}
}
