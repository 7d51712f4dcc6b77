/*
 * Checks the minimap drawn in the top right corner, the whole map opened by holding the mouse on
 * it, stars driven through, and the PNG that the debug map generator writes. What the GUI stub
 * drew is matched as lines of text.
 */
using System;
using System.Buffers.Binary;
using System.IO;
using System.IO.Compression;
using UnityEngine;
using Xunit;

public class MapTests {
	[Fact]
	public void MiniMapFollowsThePlayerAndPinsThenHidesAFarMarker () {
		Game.Drive();
		Game.Run(4);
		Assert.True(Game.Drew("Texture (1080,0 200x200) map part (0.35,0.35 0.3x0.3)"));
		Assert.True(Game.Drew("Texture (1168,90 24x16) starOn"));
		Assert.True(Game.Drew("Texture (1174,-4 12x8) starOn"));
		Assert.True(Game.Drew("Label (1173,89 13x13) \"3\""));
		// At 90 degrees per 30 frames, 60 frames of RightArrow make half a turn, which the player
		// icon shows as turned 180.
		Game.Run(60, KeyCode.RightArrow);
		Game.Run(90, KeyCode.UpArrow);
		Game.Run(4);
		Assert.True(Game.Drew("map part (0.35,0.34 0.3x0.3)"));
		Assert.True(Game.Drew("Texture (1170,90 20x20) player turned 180"));
		Assert.False(Game.Drew("12x8) starOn"));
		// Five markers and a frequency of five: each still refreshes in turn.
		Game.Start();
		GameObject.Find("GuiControl").GetComponent<MapGui>().updateFrequency = 5;
		Game.Run(40);
		Assert.True(Game.Drew("Texture (1168,90 24x16) starOn"));
	}
	
	[Fact]
	public void PressingTheMapOpensTheWholeMapWithTheStarsWonAndLettingGoClosesIt () {
		Game.Drive();
		GameObject.Find("Missions").GetComponent<ManageMission>().tabStar[2] = 2;
		Host.SetInput(new KeyCode[0], new Vector2(1200, 100));
		// The mouse is held at (1200, 100), inside the 200x200 minimap; two frames do not open the
		// whole map, four do.
		Game.Frames(2);
		Assert.False(Game.Drew("660x660"));
		Game.Frames(2);
		Assert.True(Game.Drew("Texture (620,0 660x660) map"));
		Assert.True(Game.Drew("Label (934,312 33x20) \"1\""));
		// Lines read "Texture (x,329 20x20) name", so splitting on spaces leaves the texture name
		// at index 3.
		Assert.Equal(new[] { "wonStar", "notWonStar", "wonStar" }, Host.drawn.FindAll(line => line.Contains(",329 20x20)")).ConvertAll(line => line.Split(' ')[3]));
		Assert.True(Game.Drew("Texture (938,320 24x16) starOn"));
		Game.Run(4);
		Assert.True(Game.Drew("Texture (1080,0 200x200) map part"));
	}
	
	[Fact]
	public void AStarDrivenThroughIsNoLongerAvailable () {
		Game.Drive();
		Game.Run(40, KeyCode.UpArrow);
		Game.Run(4);
		Assert.False(StarsOne.allStars[0].Available);
		Assert.True(Game.Drew("starOff"));
		Host.SetInput(new KeyCode[0], new Vector2(1200, 100));
		Game.Frames(5);
		Assert.False(Game.Drew("Texture (938,320 24x16) starOn"));
		Assert.True(Game.Drew("Texture (938,216 24x16) starOn"));
	}
	
	[Fact]
	public void GenerateMapWritesATransparentPngWithARedCrossAtEachSpot () {
		Config.DEBUG = true;
		Game.Drive();
		Config.DEBUG = false;
		Game.Click(50, 25);
		byte[] png = File.ReadAllBytes(Path.Combine(Directory.GetCurrentDirectory(), "Minimap.png"));
		// The 8 signature bytes, the IHDR length and its type come first, so the width sits at
		// byte 16 and the height at 20.
		Assert.Equal(512, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)));
		Assert.Equal(512, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)));
		MemoryStream pixels = new MemoryStream();
		// IHDR takes 4 + 4 + 13 + 4 bytes after the signature, so the IDAT length is at 33 and its
		// data starts at 41.
		using (ZLibStream zlib = new ZLibStream(new MemoryStream(png, 41, BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(33))), CompressionMode.Decompress))
			zlib.CopyTo(pixels);
		byte[] rgba = pixels.ToArray();
		int drawn = 0;
		// Each decoded row is a filter byte plus 512 pixels of 4 bytes, 2049 in all, and byte 3 of
		// a pixel is its alpha.
		for (int y = 0; y < 512; y++)
			for (int x = 0; x < 512; x++)
				if (rgba[y * 2049 + 1 + x * 4 + 3] > 0)
					drawn++;
		Assert.Equal(15, drawn);
		// The cross of mission 3 at (0, 20): column 256, row 511 - 259 counted from the top.
		int centre = 252 * 2049 + 1 + 256 * 4;
		Assert.Equal(new byte[] { 255, 0, 0, 255 }, rgba[centre..(centre + 4)]);
	}
}
