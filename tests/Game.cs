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
	
	/// <summary>From the start in free drive: turns by the key for a quarter turn, then drives until a mission runs.</summary>
	public static void StartMission (params KeyCode[] turn) {
		Drive();
		IntoSpot(turn);
	}
	
	public static void IntoSpot (params KeyCode[] turn) {
		Run(turn.Length > 0 ? 30 : 0, turn);
		for (int i = 0; i < 200 && Config.Step != 1; i++)
			Run(1, KeyCode.UpArrow);
		Assert.Equal(1, Config.Step);
	}
	
	public static void Run (int frames, params KeyCode[] keys) {
		Host.SetInput(keys, null);
		Frames(frames);
	}
	
	/// <summary>Runs frames with the input as it is.</summary>
	public static void Frames (int frames) {
		for (int i = 0; i < frames; i++)
			Host.Frame();
	}
	
	/// <summary>Presses the mouse at a GUI point for a frame, then lets it go.</summary>
	public static void Click (float x, float y) {
		Host.SetInput(new KeyCode[0], new Vector2(x, y));
		Host.Frame();
		Run(1);
	}
	
	/// <summary>Whether the text is drawn within a second, for a blinking one.</summary>
	public static bool Shows (string text) {
		for (int i = 0; i < 30; i++, Run(1))
			if (Drew(text))
				return true;
		return false;
	}
	
	public static bool Drew (string text) {
		return Host.drawn.Exists(line => line.Contains(text));
	}
	
	public static Transform Player { get { return GameObject.Find("Player").transform; } }
}
