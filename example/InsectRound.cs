using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The insect round: crawlers spawned by Dvig, edge triggers, Scoreon's 20 s countdown, and the
/// player's taps.
/// </summary>
public static class InsectRound {
	public static NGameMenu game;
	public static Dvig dvig;
	public static Scoreon score;
	public static GameObject right, near;
	static readonly HashSet<(GameObject, GameObject)> inside = new HashSet<(GameObject, GameObject)> ();

	public static void Build () {
		Engine.NewScene ();
		inside.Clear ();
		AudioClip muha = Program.Clip ("muha"), zhuk = Program.Clip ("zhuk"), tarakan = Program.Clip ("tarakan");
		game = Program.Menu (muha, zhuk, tarakan);
		GameObject Prefab<T> (string tag) where T : Component, new() {
			GameObject prefab = new GameObject (tag) { tag = tag };
			prefab.SetActive (false);
			prefab.AddComponent<Collider> ();
			OnMouse tap = prefab.AddComponent<OnMouse> ();
			tap.muhapress = muha;
			tap.Zhukpress = zhuk;
			tap.Tarakanpress = tarakan;
			prefab.AddComponent<T> ();
			return prefab;
		}
		dvig = new GameObject ("Dvig").AddComponent<Dvig> ();
		dvig.pref = Prefab<Dviga> ("Muha");
		dvig.pref1 = Prefab<Dvig2> ("Tarakan");
		dvig.pref2 = Prefab<Dvig1> ("Zhuk");
		right = new GameObject ("Right edge");
		right.AddComponent<Destroy> ();
		near = new GameObject ("Near edge");
		near.AddComponent<DestroZh> ();
		score = new GameObject ("Score").AddComponent<Scoreon> ();
		score.Timer = Program.Label ("Timer");
		score.label = Program.Label ("label");
		score.timer = 20;
	}

	public static GameObject[] Alive () {
		return new[] { "Muha", "Tarakan", "Zhuk" }.SelectMany (GameObject.FindGameObjectsWithTag).ToArray ();
	}

	/// <summary>The host's physics part: OnTriggerEnter when an insect first passes an edge.</summary>
	public static void Edges () {
		foreach (GameObject insect in Alive ()) {
			Vector3 p = insect.transform.position;
			if (p.x >= 32 && inside.Add ((right, insect)))
				right.SendMessage ("OnTriggerEnter", insect.GetComponent<Collider> ());
			if (p.z <= -20 && inside.Add ((near, insect)))
				near.SendMessage ("OnTriggerEnter", insect.GetComponent<Collider> ());
		}
	}

	public static void Run () {
		Build ();
		for (int frame = 1; game.state == NGameMenu.State.Play; frame++) {
			Engine.Frame (Program.FrameTime);
			Edges ();
			GameObject[] alive = Alive ();
			if (frame % 15 == 0 && alive.Length > 0)
				alive.Rnd ().SendMessage ("OnMouseDown");
			if (frame % 30 == 0)
				Console.WriteLine ("Timer " + score.Timer.text + ", label " + score.label.text + ", alive " + Alive ().Length);
		}
		Console.WriteLine ("state " + game.state + ", Record " + PlayerPrefs.GetFloat ("Record"));
	}
}
