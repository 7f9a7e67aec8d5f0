using System;
using UnityEngine;

/// <summary>
/// The boat round: the player's boat collects the pickups before Score's 60 s run out, past a parking
/// spot, over the water.
/// </summary>
public static class BoatRound {
	public static NGameMenu game;
	public static GameObject boat, water;
	public static ShipController ship;
	public static Collectioner collectioner;
	public static Score score;
	public static ParkingCollider spot;
	static bool atSpot;
	static readonly Vector3[] pickups = { new Vector3 (-0.7f, 11, 10), new Vector3 (2.7f, 33, 37.3f), new Vector3 (20.7f, 36.3f, 48.8f) };

	public static void Build () {
		Engine.NewScene ();
		atSpot = false;
		AudioClip win = Program.Clip ("win");
		game = Program.Menu (win);
		boat = new GameObject ("Boat") { tag = "Player" };
		boat.transform.position = new Vector3 (0, 1, 0);
		boat.AddComponent<Collider> ();
		boat.AddComponent<Rigidbody> ().useGravity = false;
		boat.AddComponent<Animation> ();
		AudioSource motor = boat.AddComponent<AudioSource> ();
		ship = boat.AddComponent<ShipController> ();
		ship.waterTrail = boat.AddComponent<ParticleEmitter> ();
		ship.shipMeshTform = new GameObject ("Hull").transform;
		GameObject explosion = new GameObject ("Explosion") { tag = "Explosion" };
		explosion.SetActive (false);
		explosion.AddComponent<LifetimeDestroyer> ().LifeTime = 0.5f;
		collectioner = boat.AddComponent<Collectioner> ();
		collectioner.ObjectTag = "Pickup";
		collectioner.Explosion = explosion;
		foreach (Vector3 at in pickups)
			new GameObject ("Pickup") { tag = "Pickup" }.transform.position = at;
		score = new GameObject ("Score").AddComponent<Score> ();
		score.Timer = Program.Label ("Timer");
		score.scorelabel = Program.Label ("scorelabel");
		score.goal = 3;
		score.timer = 60;
		score.winSound = win;
		score.motorsound = motor;
		water = new GameObject ("Water");
		water.AddComponent<Renderer> ();
		water.AddComponent<WaterSimpleScript> ().offestValue = new Vector2 (0.001f, 0.002f);
		spot = new GameObject ("Parking").AddComponent<ParkingCollider> ();
		spot.transform.position = new Vector3 (-0.3f, 28.4f, 28.2f);
	}

	/// <summary>
	/// The host's physics part: a collision with each pickup within 2 units, a trigger stay while the boat
	/// is within 3 units of the parking spot and an exit when it leaves.
	/// </summary>
	public static void Contacts () {
		Vector3 at = boat.transform.position;
		foreach (GameObject pickup in GameObject.FindGameObjectsWithTag ("Pickup"))
			if (Vector3.Distance (at, pickup.transform.position) < 2)
				boat.SendMessage ("OnCollisionEnter", new Collision { gameObject = pickup });
		bool near = Vector3.Distance (at, spot.transform.position) < 3;
		if (near || atSpot)
			spot.gameObject.SendMessage (near ? "OnTriggerStay" : "OnTriggerExit", boat.GetComponent<Collider> ());
		atSpot = near;
	}

	public static void Run () {
		Build ();
		Input.SetAxis ("Vertical", 1);
		Input.SetAxis ("Horizontal", 0.1f);
		for (int frame = 1; game.state == NGameMenu.State.Play && frame <= 60 * 30; frame++) {
			Engine.Frame (Program.FrameTime);
			Contacts ();
			if (frame % 30 == 0)
				Console.WriteLine ("boat " + boat.transform.position + " speed " + boat.GetComponent<Rigidbody> ().velocity.magnitude.ToString ("F1")
					+ ", Timer " + score.Timer.text + ", scorelabel " + score.scorelabel.text + ", taken " + collectioner.CurrentCount + ", parked " + spot.IsCollided);
		}
		Console.WriteLine ("state " + game.state);
	}
}
