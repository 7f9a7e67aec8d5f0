using System;
using UnityEngine;
using Xunit;

/// <summary>The boat round, built as the example builds it.</summary>
public class BoatRoundTests {
	readonly Rigidbody body;

	public BoatRoundTests () {
		BoatRound.Build ();
		Input.SetAxis ("Vertical", 0);
		Input.SetAxis ("Horizontal", 0);
		body = BoatRound.boat.GetComponent<Rigidbody> ();
	}

	static void Hit (GameObject other) {
		BoatRound.boat.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
	}

	[Fact]
	public void VerticalBuildsForwardSpeedAndHorizontalTurnsTheBoat () {
		Input.SetAxis ("Vertical", 1);
		Input.SetAxis ("Horizontal", 1);
		Host.Frames (30);
		Assert.True (BoatRound.boat.transform.InverseTransformDirection (body.velocity).z > 1);
		Assert.InRange (BoatRound.boat.transform.eulerAngles.y, 1f, 90f);
	}

	[Fact]
	public void ThrustStopsAddingOnceTheSpeedReachesMaxSpeed () {
		Input.SetAxis ("Vertical", 1);
		BoatRound.ship.maxSpeed = 2;
		Engine.Frame (0.02f);
		body.velocity = new Vector3 (0, 0, 1.9f);
		Engine.Frame (0.02f);
		Assert.True (body.velocity.z > 1.9f);
		body.velocity = new Vector3 (0, 0, 2);
		Engine.Frame (0.02f);
		Assert.True (body.velocity.z < 2);
	}

	[Fact]
	public void BelowWaterLevelThePushIsUpwardAndAboveItThereIsNone () {
		BoatRound.boat.transform.position = new Vector3 (0, -1, 0);
		Engine.Frame (0.02f);
		Assert.True (body.velocity.y > 0);
		BoatRound.boat.transform.position = new Vector3 (0, 1, 0);
		body.velocity = Vector3.zero;
		Engine.Frame (0.02f);
		Assert.Equal (Vector3.zero, body.velocity);
	}

	[Fact]
	public void DragDampsSidewaysDriftAndNotClimbing () {
		BoatRound.ship.waterFriction = 0;
		Engine.Frame (0.02f);
		body.velocity = new Vector3 (0, 5, 0);
		Engine.Frame (0.02f);
		Assert.Equal (0, body.velocity.x, 5);
		body.velocity = new Vector3 (3, 0, 0);
		Engine.Frame (0.02f);
		Assert.True (body.velocity.x < 3);
	}

	[Fact]
	public void ThePlayerAtHeightZeroEndsTheRoundAsLost () {
		Engine.Frame (0.02f);
		Assert.Equal (NGameMenu.State.Play, BoatRound.game.state);
		BoatRound.boat.transform.position = Vector3.zero;
		Engine.Frame (0.02f);
		Assert.Equal (NGameMenu.State.Lost, BoatRound.game.state);
	}

	[Fact]
	public void ScoreStartsAtItsGoalAndEndsTheRoundAsLostWhenTheTimeIsUp () {
		Score.score = 0;
		BoatRound.score.timer = 0.05f;
		Host.Frames (1);
		Assert.Equal ("3", BoatRound.score.scorelabel.text);
		Assert.Equal (NGameMenu.State.Play, BoatRound.game.state);
		Host.Frames (1);
		Assert.Equal (NGameMenu.State.Lost, BoatRound.game.state);
	}

	[Fact]
	public void ScoreAtZeroPlaysTheWinClipOnceMutesTheMotorAndEndsTheRoundAsWon () {
		Host.Frames (1);
		Score.score = 0;
		Assert.Equal ("sound: win" + Environment.NewLine, Host.Console (() => Host.Frames (3)));
		Assert.True (BoatRound.score.motorsound.mute);
		Assert.Equal (NGameMenu.State.Won, BoatRound.game.state);
	}

	[Fact]
	public void CollectionerTakesItsTagWithAnExplosionAndWinsWhenAllAreTaken () {
		Host.Frames (1);
		GameObject[] pickups = GameObject.FindGameObjectsWithTag ("Pickup");
		Hit (BoatRound.water);
		Assert.Equal (0, BoatRound.collectioner.CurrentCount);
		Assert.True (BoatRound.water);
		Hit (pickups[0]);
		Assert.Equal (1, BoatRound.collectioner.CurrentCount);
		Assert.False (pickups[0]);
		Assert.Equal (pickups[0].transform.position, GameObject.FindGameObjectWithTag ("Explosion").transform.position);
		Hit (pickups[1]);
		Host.Frames (1);
		Assert.Equal (NGameMenu.State.Play, BoatRound.game.state);
		Hit (pickups[2]);
		Host.Frames (1);
		Assert.Equal (NGameMenu.State.Won, BoatRound.game.state);
	}

	[Fact]
	public void ParkingHoldsWhileThePlayerStaysAndClearsWhenItLeaves () {
		GameObject spot = BoatRound.spot.gameObject;
		Collider other = new GameObject ("Buoy").AddComponent<Collider> ();
		Host.Frames (1);
		BoatRound.boat.transform.position = spot.transform.position;
		BoatRound.Contacts ();
		Assert.True (BoatRound.spot.IsCollided);
		spot.SendMessage ("OnTriggerExit", other);
		Assert.True (BoatRound.spot.IsCollided);
		BoatRound.boat.transform.position = Vector3.zero;
		BoatRound.Contacts ();
		Assert.False (BoatRound.spot.IsCollided);
		spot.SendMessage ("OnTriggerStay", other);
		Assert.False (BoatRound.spot.IsCollided);
	}

	[Fact]
	public void LifetimeDestroyerRemovesItsObjectAfterLifeTimeAndNotBefore () {
		Hit (GameObject.FindGameObjectWithTag ("Pickup"));
		GameObject explosion = GameObject.FindGameObjectWithTag ("Explosion");
		Host.Frames (3, 0.2f);
		Assert.True (explosion);
		Host.Frames (1, 0.2f);
		Assert.False (explosion);
	}

	[Fact]
	public void WaterMovesTheOffsetByOffestValueEachFixedStep () {
		Host.Frames (1, 0.1f);
		Vector2 offset = BoatRound.water.GetComponent<Renderer> ().material.mainTextureOffset;
		Assert.Equal (0.005f, offset.x, 5);
		Assert.Equal (0.01f, offset.y, 5);
	}
}
