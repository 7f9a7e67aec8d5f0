using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The boat round: the player's boat collects the pickups before Score's 60 s run out, past a parking
/// spot, over the water, among the scenery.
/// </summary>
public static class BoatRound {
	public static NGameMenu game;
	public static GameObject boat, water;
	public static ShipController ship;
	public static Collectioner collectioner;
	public static Score score;
	public static ParkingCollider spot;
	public static FishMovements[] fish;
	public static ArrowAnimation arrow;
	public static RotatorScript lamp;
	public static RotateAroundScript buoy;
	public static SplineMove spline;
	public static RandomFactory factory;
	static bool atSpot;
	static readonly Vector3[] pickups = { new Vector3 (-0.7f, 11, 10), new Vector3 (9.2f, 33, 35.4f), new Vector3 (20.4f, 35.7f, 43.3f) };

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
		factory = new RandomFactory { Objects = new[] { Pickup ("Shell"), Pickup ("Star") } };
		foreach (Vector3 at in pickups)
			UnityEngine.Object.Instantiate (factory.GetRandom (), at, Quaternion.identity);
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
		spot = Place<ParkingCollider> ("Parking", new Vector3 (-0.3f, 28.4f, 28.2f));
		Vector3 home = spot.transform.position;
		fish = new[] { new Vector3 (10, 0, 5), new Vector3 (-8, 0, 12) }.Select (at => Place<FishMovements> ("Fish", at)).ToArray ();
		foreach (FishMovements one in fish)
			one.maxDist = 5;
		arrow = Place<ArrowAnimation> ("Arrow", home + new Vector3 (0, 5, 0));
		lamp = Place<RotatorScript> ("Lamp", home + new Vector3 (2, 0, 0));
		lamp.BoundsCenterMode = true;
		lamp.Speed = 45;
		lamp.gameObject.AddComponent<Renderer> ().bounds.center = home + new Vector3 (2, 1, 1);
		buoy = Place<RotateAroundScript> ("Buoy", home + new Vector3 (4, 0, 0));
		buoy.RotatePoint = spot.transform;
		buoy.Speed = 30;
		GameObject sphere = new GameObject ("Sphere") { tag = "Sphere" };
		sphere.SetActive (false);
		spline = spot.gameObject.AddComponent<SplineMove> ();
		spline.target = boat.transform;
		spline.spherePrefab = sphere;
		spline.displayPreview = true;
		spline.SpheresCount = 5;
	}

	static GameObject Pickup (string name) {
		GameObject prefab = new GameObject (name) { tag = "Pickup" };
		prefab.SetActive (false);
		prefab.AddComponent<RotatorScript> ().Speed = 90;
		return prefab;
	}

	static T Place<T> (string name, Vector3 at) where T : Component, new() {
		GameObject placed = new GameObject (name);
		placed.transform.position = at;
		return placed.AddComponent<T> ();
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
			if (frame == 1)
				spline.ShowPreview ();
			if (frame % 30 == 0) {
				Console.WriteLine ("arrow at height " + arrow.transform.position.y.ToString ("F1") + ", first sphere " + GameObject.FindGameObjectWithTag ("Sphere").transform.position);
				Console.WriteLine ("boat " + boat.transform.position + " speed " + boat.GetComponent<Rigidbody> ().velocity.magnitude.ToString ("F1")
					+ ", Timer " + score.Timer.text + ", scorelabel " + score.scorelabel.text + ", taken " + collectioner.CurrentCount + ", parked " + spot.IsCollided);
			}
		}
		Console.WriteLine ("state " + game.state);
	}
}
