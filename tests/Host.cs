using System;
using System.IO;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

/// <summary>The tests' part of the host: frames, and what reaches the console.</summary>
static class Host {
	public static void Frames (int count, float time = Program.FrameTime) {
		for (int i = 0; i < count; i++)
			Engine.Frame (time);
	}

	public static string Console (Action action) {
		TextWriter standard = System.Console.Out;
		StringWriter console = new StringWriter ();
		System.Console.SetOut (console);
		action ();
		System.Console.SetOut (standard);
		return console.ToString ();
	}
}
