/*
 * Each test rebuilds the insect round and then drives it only through Host frames, SendMessage
 * calls and the round's own static fields, such as InsectRound.game, Scoreon.score and the
 * PlayerPrefs record. The tests check spawn timing and spawn bands, crawling and facing, taps,
 * edge triggers, and the timer and record. State is static and shared, and Host.cs turns off test
 * parallelization, so the tests must run one at a time. Frame counts are cumulative: the three
 * kinds first appear on frames 46, 48 and 51.
 */
using System;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>The insect round, built as the example builds it.</summary>
public class InsectRoundTests {
	public InsectRoundTests () {
		// xUnit makes a new instance for every test, so every test starts from a newly built
		// round.
		InsectRound.Build ();
	}

	static GameObject Spawned (string tag) {
		return GameObject.FindGameObjectWithTag (tag);
	}

	[Fact]
	public void DvigSpawnsEachKindOnItsFrameCountInItsBandUntilTheRoundEnds () {
		// Tarakan appears on frame 46 (45 + 1), Zhuk on 48 (+2) and Muha on 51 (+3), named Obj1 to
		// Obj3 in that order.
		Host.Frames (45);
		Assert.Empty (InsectRound.Alive ());
		Host.Frames (1);
		Vector3 t = Spawned ("Tarakan").transform.position;
		Assert.Equal ("Obj1", Spawned ("Tarakan").name);
		Assert.InRange (t.x, 26f, 30f);
		Assert.InRange (t.z, -18f, 20f);
		Host.Frames (2);
		Vector3 z = Spawned ("Zhuk").transform.position;
		Assert.Equal ("Obj2", Spawned ("Zhuk").name);
		Assert.InRange (z.x, -23f, 36f);
		Assert.InRange (z.z, 15f, 17f);
		Host.Frames (3);
		Vector3 m = Spawned ("Muha").transform.position;
		Assert.Equal ("Obj3", Spawned ("Muha").name);
		Assert.InRange (m.x, -30f, -26f);
		Assert.InRange (m.z, -12f, 12f);
		Assert.Equal (1.006f, m.y);
		InsectRound.game.OnLost ();
		// After OnLost the count stays at 3, so the spawner stops once the round has ended.
		Host.Frames (100);
		Assert.Equal (3, InsectRound.Alive ().Length);
	}

	[Fact]
	public void EachCrawlerMovesItsWayAtTenUnitsASecond () {
		Host.Frames (51);
		GameObject tarakan = Spawned ("Tarakan"), zhuk = Spawned ("Zhuk"), muha = Spawned ("Muha");
		Vector3 t = tarakan.transform.position, z = zhuk.transform.position, m = muha.transform.position;
		// Over three frames each insect covers exactly one unit: Tarakan along -x, Zhuk along -z
		// and Muha along +x.
		Host.Frames (3);
		Assert.Equal (t.x - 1, tarakan.transform.position.x, 3);
		Assert.Equal (z.z - 1, zhuk.transform.position.z, 3);
		Assert.Equal (m.x + 1, muha.transform.position.x, 3);
		Assert.Equal (Quaternion.Euler (new Vector3 (270, 270, 0)), tarakan.transform.rotation);
		Assert.Equal (Quaternion.Euler (new Vector3 (270, 180, 0)), zhuk.transform.rotation);
		Assert.Equal (Quaternion.identity, muha.transform.rotation);
	}

	[Fact]
	public void ATapScoresItsTagPlaysItsClipAndRemovesTheInsect () {
		Host.Frames (46);
		GameObject tarakan = Spawned ("Tarakan"), untagged = (GameObject) Object.Instantiate (tarakan);
		untagged.tag = "Untagged";
		// The clone is untagged, so only the real Tarakan writes a sound line and adds a point,
		// yet both objects are destroyed.
		string sounds = Host.Console (() => {
			tarakan.SendMessage ("OnMouseDown");
			untagged.SendMessage ("OnMouseDown");
		});
		Assert.Equal ("sound: tarakan" + Environment.NewLine, sounds);
		Assert.Equal (1, Scoreon.score);
		Assert.False (tarakan);
		Assert.False (untagged);
		Host.Frames (2);
		GameObject zhuk = Spawned ("Zhuk");
		// Once the round is won, a tap neither destroys the insect nor scores.
		InsectRound.game.OnWon ();
		zhuk.SendMessage ("OnMouseDown");
		Assert.True (zhuk);
		Assert.Equal (1, Scoreon.score);
	}

	[Fact]
	public void EachEdgeTriggerRemovesOnlyItsOwnTag () {
		GameObject muha = (GameObject) Object.Instantiate (InsectRound.dvig.pref), zhuk = (GameObject) Object.Instantiate (InsectRound.dvig.pref2);
		// Both edges get both insects, and both insects end up destroyed. The Tarakan from pref1
		// survives both edges.
		foreach (GameObject edge in new[] { InsectRound.near, InsectRound.right })
			foreach (GameObject insect in new[] { muha, zhuk })
				edge.SendMessage ("OnTriggerEnter", insect.GetComponent<Collider> ());
		Assert.False (muha);
		Assert.False (zhuk);
		GameObject tarakan = (GameObject) Object.Instantiate (InsectRound.dvig.pref1);
		InsectRound.near.SendMessage ("OnTriggerEnter", tarakan.GetComponent<Collider> ());
		InsectRound.right.SendMessage ("OnTriggerEnter", tarakan.GetComponent<Collider> ());
		Assert.True (tarakan);
	}

	[Fact]
	public void ScoreonShowsTheCountFloorsTheSecondsKeepsTheSavedRecordUntilBeatenAndEndsTheRoundAsWon () {
		InsectRound.score.timer = 59.7f;
		PlayerPrefs.SetFloat ("Record", 5);
		Host.Frames (1);
		// 59.7 seconds is shown floored as "0 : 59".
		Assert.Equal ("0 : 59", InsectRound.score.Timer.text);
		Scoreon.score = 3;
		Host.Frames (1);
		Assert.Equal ("3", InsectRound.score.label.text);
		Assert.Equal (NGameMenu.State.Play, InsectRound.game.state);
		InsectRound.score.timer = 0;
		Host.Frames (1);
		// Score 3 does not beat the saved 5, so the record stays. A later OnLost leaves the Won
		// state in place, but score 7 then replaces the record.
		Assert.Equal (5, PlayerPrefs.GetFloat ("Record"));
		Assert.Equal (NGameMenu.State.Won, InsectRound.game.state);
		Scoreon.score = 7;
		InsectRound.game.OnLost ();
		Host.Frames (1);
		Assert.Equal (7, PlayerPrefs.GetFloat ("Record"));
		Assert.Equal (NGameMenu.State.Won, InsectRound.game.state);
	}
}
