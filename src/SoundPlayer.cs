using UnityEngine;

/// <summary>
/// Plays the game's clips by name on this object's AudioSource.
/// </summary>
public class SoundPlayer : MonoBehaviour {
	public static SoundPlayer Instance;
	public AudioClip[] clips;

	void Awake () {
		Instance = this;
	}

	public void Play (string name) {
		foreach (AudioClip clip in clips) {
			if (clip.name == name)
				audio.PlayOneShot (clip);
		}
	}
}
