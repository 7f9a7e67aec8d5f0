using UnityEngine;

/// <summary>
/// The player's boat: the Vertical axis gives the boost and the Horizontal axis the steer.
/// </summary>
public class ShipController : ShipEngine {
	protected override void Update () {
		boost = Input.GetAxis ("Vertical");
		steer = Input.GetAxis ("Horizontal");
		base.Update ();
	}
}
