/*
 * While the menu is in Play state, spawns three prefabs on separate frame counters at random
 * points on the plane y = 1.006. Each spawn gets the next shared Obj number as its name. The
 * counters only advance during Play, so spawning pauses otherwise. Because the rate is per frame
 * and not per second, spawning speeds up with the frame rate.
 */
using UnityEngine;

public class Dvig : MonoBehaviour {
		public Object pref,pref1,pref2;
		private int muhaFrames;
		private int spawnCount;
		private int tarakanFrames;
		private int zhukFrames;
		private float z;
		private float x;
		private float y = 1.006f;



	void Update () {
				if (NGameMenu.Instance.state == NGameMenu.State.Play) {

						muhaFrames = muhaFrames + 1;
						// The counter must pass 50, so pref appears every 51 frames, at x between
						// -30 and -26 and z between -12 and 12.
						if (muhaFrames > 50) {
								x = Random.Range (-30f, -26f);
								z = Random.Range (-12f, 12f);
								GameObject muha = Instantiate (pref)as GameObject;
								muha.transform.position = new Vector3 (x, y, z);
								// The counter spawnCount is shared by all three spawners, so names run
								// Obj1, Obj2, … across every kind and never repeat.
								spawnCount = spawnCount + 1;
								muha.name = "Obj" + spawnCount;
								muhaFrames = 0;
						}
						tarakanFrames = tarakanFrames + 1;
						// pref1 appears every 46 frames, on the opposite side at x between 26 and
						// 30.
						if (tarakanFrames > 45) {
								x = Random.Range (26f, 30f);
								z = Random.Range (-18f, 20f);
				
								GameObject tarakan = Instantiate (pref1)as GameObject;
								tarakan.transform.position = new Vector3 (x, y, z);
								spawnCount = spawnCount + 1;
								tarakan.name = "Obj" + spawnCount;
								tarakanFrames = 0;
						}
						zhukFrames = zhukFrames + 1;
						// pref2 appears every 48 frames, along a strip at z between 15 and 17.
						if (zhukFrames > 47) {
								x = Random.Range (-23f, 36f);
								z = Random.Range (15f, 17f);
				
								GameObject zhuk = Instantiate (pref2)as GameObject;
								zhuk.transform.position = new Vector3 (x, y, z);
								spawnCount = spawnCount + 1;
								zhuk.name = "Obj" + spawnCount;
								zhukFrames = 0;
						}
				}

		}

}
