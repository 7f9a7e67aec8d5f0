/*
 * Each test rebuilds the boat round and checks, through its static objects, one piece of scenery
 * or helper: the quadratic curve, the spline preview, fish wandering, the bobbing arrow, rotators,
 * orbiting, and random picks and factory lookups. Most tests advance time with Host.Frames, in
 * some cases using one-second or 0.75-second frames so the angles and heights land on round
 * numbers.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The boat round's scenery and curve, built as the example builds them.</summary>
public class SceneryTests {
	public SceneryTests () {
		BoatRound.Build ();
		// Clears the Vertical axis, so a value left by an earlier test does not reach this one.
		Input.SetAxis ("Vertical", 0);
	}

	/// <summary>
	/// Gives the turn about y from one direction to another, in degrees within [0, 360). Adding 360
	/// before % keeps negative differences positive. For example, from (0,0,1) to (1,0,0) gives 90.
	/// </summary>
	static float Yaw (Vector3 from, Vector3 to) {
		return ((MathF.Atan2 (to.x, to.z) - MathF.Atan2 (from.x, from.z)) * 180 / MathF.PI + 360) % 360;
	}

	[Fact]
	public void Bezier3RunsFromAToCBentTowardB () {
		Bezier3 curve = new Bezier3 (Vector3.zero, new Vector3 (2, 4, 0), new Vector3 (4, 0, 0));
		Assert.Equal (Vector3.zero, curve.GetPoint (0));
		Assert.Equal (new Vector3 (4, 0, 0), curve.GetPoint (1));
		// At t = 0.5 the quadratic weights are 0.25, 0.5 and 0.25, so 0.5·(2,4,0) + 0.25·(4,0,0) =
		// (2,2,0).
		Assert.Equal (new Vector3 (2, 2, 0), curve.GetPoint (0.5f));
	}

	[Fact]
	public void SplineMovePeaksOverTheMiddleAndItsPreviewShowsAtOnceAndFollowsTheTarget () {
		Vector3 start = new Vector3 (10, 1, 0), boat = BoatRound.boat.transform.position;
		BoatRound.spline.startPos = start;
		Host.Frames (1);
		Bezier3 curve = BoatRound.spline.curve;
		Assert.Equal (start, curve.a);
		Assert.Equal (boat, curve.c);
		// The control point is the midpoint of start and boat, raised by half their distance.
		Assert.Equal ((start + boat) / 2 + Vector3.up * Vector3.Distance (start, boat) / 2, curve.b);
		BoatRound.spline.ShowPreview ();
		GameObject[] spheres = GameObject.FindGameObjectsWithTag ("Sphere");
		Assert.Equal (5, spheres.Length);
		foreach (Vector3 target in new[] { boat, new Vector3 (0, 5, -10) }) {
			BoatRound.boat.transform.position = target;
			Host.Frames (1);
			// Sphere i sits at t = i/5, that is 0, 0.2, 0.4, 0.6 and 0.8, and moves again after
			// each frame when the boat moves.
			for (int i = 0; i < 5; i++)
				Assert.Equal (BoatRound.spline.curve.GetPoint (i / 5f), spheres[i].transform.position);
		}
		BoatRound.spline.HidePreview ();
		Assert.All (spheres, s => Assert.Equal (new Vector3 (-9999, -9999, -9999), s.transform.position));
	}

	[Fact]
	public void FishWandersNearHomeAndAfterAContactHeadsAlongTheNormal () {
		FishMovements fish = BoatRound.fish[0];
		Host.Frames (1);
		Vector3 home = fish.startingPoint, target = fish.rndShift;
		Assert.Equal (home.y, target.y);
		// The wander target stays level with home and within maxDist of it.
		Assert.InRange (Vector3.Distance (home, target), 0, fish.maxDist);
		float away = Vector3.Distance (fish.transform.position, target);
		Host.Frames (1);
		// The fish closes on its target by exactly Program.FrameTime per frame, which is one unit
		// a second.
		Assert.Equal (away - Program.FrameTime, Vector3.Distance (fish.transform.position, target), 3);
		// A contact with normal +x sends the target to the far edge of the range on that side.
		fish.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = BoatRound.boat, contacts = new[] { new ContactPoint { normal = Vector3.right } } });
		Assert.Equal (home + Vector3.right * fish.maxDist, fish.rndShift);
	}

	[Fact]
	public void ArrowBobsBounceHeightAboutItsStartOverPeriod () {
		float start = BoatRound.arrow.transform.position.y;
		// Frames of 0.75 seconds: after 1.5 seconds the arrow is 4 units below its start, and
		// after 3 seconds 4 units above.
		Host.Frames (2, 0.75f);
		Assert.Equal (start - 4, BoatRound.arrow.transform.position.y, 3);
		Host.Frames (2, 0.75f);
		Assert.Equal (start + 4, BoatRound.arrow.transform.position.y, 3);
	}

	[Fact]
	public void RotatorTurnsAboutThePivotOrAboutTheBoundsCenter () {
		GameObject pickup = GameObject.FindGameObjectWithTag ("Pickup");
		Vector3 at = pickup.transform.position, lamp = BoatRound.lamp.transform.position;
		Vector3 center = BoatRound.lamp.renderer.bounds.center;
		Host.Frames (1, 1);
		Assert.Equal (at, pickup.transform.position);
		Assert.Equal (90, pickup.transform.eulerAngles.y, 2);
		// The lamp turns 45 degrees about its bounds center while keeping its height. The pickup
		// turns 90 degrees in place.
		Assert.Equal (45, Yaw (lamp - center, BoatRound.lamp.transform.position - center), 2);
		Assert.Equal (lamp.y, BoatRound.lamp.transform.position.y, 3);
	}

	[Fact]
	public void RotateAroundOrbitsItsPointAtSpeedDegreesASecond () {
		Vector3 point = BoatRound.spot.transform.position, from = BoatRound.buoy.transform.position - point;
		Host.Frames (1, 1);
		Vector3 to = BoatRound.buoy.transform.position - point;
		// One second of orbit moves the buoy 30 degrees about the spot and keeps its radius
		// unchanged.
		Assert.Equal (30, Yaw (from, to), 2);
		Assert.Equal (from.magnitude, to.magnitude, 3);
	}

	[Fact]
	public void RndReturnsAnItemAndTheFactoryGivesNullWhereItHasNone () {
		int[] items = { 3, 5, 7 };
		Assert.Contains (items.Rnd (), items);
		Assert.Contains (items.Where (i => i > 3).Rnd (), new[] { 5, 7 });
		Assert.Same (BoatRound.factory.Objects[1], BoatRound.factory.Get (1));
		// Get returns the stored object for index 1 and null for -1 and 2. GetRandom over an empty
		// array also gives null.
		Assert.Null (BoatRound.factory.Get (-1));
		Assert.Null (BoatRound.factory.Get (2));
		Assert.Null (new RandomFactory { Objects = new GameObject[0] }.GetRandom ());
	}
}
