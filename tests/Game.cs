using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the level that play/ builds, as the start does.</summary>
static class Game {
	public static void Start (bool intro = false) {
		Config.showIntro = intro;
		Host.ended = false;
		Level.Register();
		Host.Load(Level.Name);
	}
	
	/// <summary>Starts without the intro and waits until free drive.</summary>
	public static void Drive () {
		Start();
		Run(35);
		Assert.Equal(5, Config.Step);
	}
	
	public static void Run (int frames, params KeyCode[] keys) {
		Host.SetInput(keys, null);
		for (int i = 0; i < frames; i++)
			Host.Frame();
	}
	
	/// <summary>Presses the mouse at a GUI point for a frame, then lets it go.</summary>
	public static void Click (float x, float y) {
		Host.SetInput(new KeyCode[0], new Vector2(x, y));
		Host.Frame();
		Run(1);
	}
	
	public static bool Drew (string text) {
		return Host.drawn.Exists(line => line.Contains(text));
	}
	
	public static Transform Player { get { return GameObject.Find("Player").transform; } }
}
