// The start: the host's part, which builds a round's scene and runs it at 30 frames a second.
using System;
using UnityEngine;

public static class Program {
	public const float FrameTime = 1 / 30f;

	static int Main (string[] args) {
		switch (args.Length > 0 ? args[0] : "") {
			case "insects":
				InsectRound.Run ();
				return 0;
			case "boat":
				BoatRound.Run ();
				return 0;
		}
		Console.Error.WriteLine ("usage: example insects | boat");
		return 1;
	}

	public static AudioClip Clip (string name) {
		return new AudioClip { name = name };
	}

	public static UILabel Label (string name) {
		return new GameObject (name).AddComponent<UILabel> ();
	}

	/// <summary>A menu object with NGameMenu, and SoundPlayer holding clips on an AudioSource.</summary>
	public static NGameMenu Menu (params AudioClip[] clips) {
		GameObject menu = new GameObject ("Menu");
		menu.AddComponent<AudioSource> ();
		menu.AddComponent<SoundPlayer> ().clips = clips;
		return menu.AddComponent<NGameMenu> ();
	}
}
