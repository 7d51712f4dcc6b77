using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Starts the level and plays it from standard input: a line a frame, or N frames when the line
/// begins with a number N, holding the keys it names (UpArrow, Escape, ...) and the mouse button at
/// "mouse X Y" (a GUI point, top-left origin). After each line it prints what the GUI drew in the
/// last frame, what Debug.Log printed and the levels loaded.
/// </summary>
public static class Program {
	public static void Main (string[] args) {
		if (Array.IndexOf(args, "--android") >= 0)
			Application.platform = RuntimePlatform.Android;
		Config.DEBUG = Array.IndexOf(args, "--debug") >= 0;
		int fps = Array.IndexOf(args, "--fps");
		if (fps >= 0)
			Time.deltaTime = 1f / int.Parse(args[fps + 1]);
		Level.Register();
		Host.Load(Level.Name);
		Console.WriteLine("  quality level " + QualitySettings.GetQualityLevel());
		Print();
		string line;
		int frame = 0;
		while (!Host.ended && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int frames = 1, first = 0;
			if (words.Length > 0 && int.TryParse(words[0], out frames))
				first = 1;
			else
				frames = 1;
			List<KeyCode> keys = new List<KeyCode>();
			Vector2? mouse = null;
			for (int i = first; i < words.Length; i++)
			{
				KeyCode key;
				float x, y;
				if (words[i] == "mouse" && i + 2 < words.Length && float.TryParse(words[i + 1], out x) && float.TryParse(words[i + 2], out y))
				{
					mouse = new Vector2(x, y);
					i += 2;
				}
				else if (Enum.TryParse(words[i], out key))
					keys.Add(key);
				else
					Console.WriteLine("unknown input: " + words[i]);
			}
			Host.SetInput(keys, mouse);
			for (int i = 0; i < frames && !Host.ended; i++)
			{
				Host.Frame();
				frame++;
			}
			Console.WriteLine("frame " + frame + ":");
			Print();
		}
	}
	
	static void Print () {
		GameObject player = GameObject.Find("Player");
		if (player)
		{
			Renderer shadow = GameObject.Find("OmbrePlane").GetComponent<Renderer>();
			ParticleEmitter splash = GameObject.Find("WatterPlane").GetComponent<ParticleEmitter>();
			GameObject siren = GameObject.Find("Siren");
			Console.WriteLine("  player at " + player.transform.position + " heading " + player.transform.eulerAngles.y.ToString("0")
				+ "; shadow " + (shadow.enabled ? "alpha " + shadow.material.color.a.ToString("0.00") : "hidden")
				+ "; splash " + (splash.emit ? splash.maxEmission.ToString() : "off")
				+ "; lights on " + player.GetComponentsInChildren<Gyrophare>().Length
				+ "; siren " + (siren && siren.audio.isPlaying ? "on" : "off"));
		}
		foreach (string drawn in Host.drawn)
			Console.WriteLine("  " + drawn);
		foreach (string log in Host.logs)
			Console.WriteLine("  log: " + log);
		foreach (string level in Host.loaded)
			Console.WriteLine("  level loaded: " + level);
		Host.logs.Clear();
		Host.loaded.Clear();
	}
}
