/*
 * Runs free drive at chosen frame rates and checks that the game raises its low and very low rate
 * flags and lowers the quality. It then checks that the lowered quality is saved and read back on
 * the next start. Config is static, so each test resets in finally what it changed.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FpsTests {
	/// <summary>Plays the seconds at that frame rate.</summary>
	static void Seconds (int seconds, int fps) {
		// Host.Frame advances time by Time.deltaTime, so Seconds(3, 10) plays 30 frames of 0.1 s
		// each; afterwards the step goes back to 1/30 s, which the other tests count on.
		Time.deltaTime = 1f / fps;
		Game.Run(seconds * fps);
		Time.deltaTime = 1f / 30f;
	}
	
	[Fact]
	public void AtTenFramesASecondLowFpsComesOnAndTheQualityDropsForTheNextLaunch () {
		PlayerPrefs.SetInt("quality", 0);
		// These static counters outlive earlier tests in the same process, so they are zeroed here
		// before any frame is timed.
		Fps.totalUpTime = Fps.totalFrames = 0;
		Config.DEBUG = true;
		try
		{
			Game.Drive();
			Seconds(3, 10);
			Assert.False(Config.LOW_FPS);
			Assert.True(Game.Drew("\"LowFps : False - 10\""));
			Seconds(1, 10);
			Assert.True(Config.LOW_FPS);
			Assert.True(Config.VERY_LOW_FPS);
			Assert.True(Game.Drew("\"Step : 5 - MStep : 0\""));
			Assert.Equal(0, Config.Quality);
			Seconds(4, 10);
			Assert.Equal(-1, Config.Quality);
			Assert.Equal(0, QualitySettings.GetQualityLevel());
			Assert.Contains("quality=-1", File.ReadAllLines("PlayerPrefs.txt"));
			Config.Quality = 0;
			Game.Start();
			Assert.Equal(-1, Config.Quality);
		}
		finally
		{
			PlayerPrefs.SetInt("quality", 0);
			PlayerPrefs.Save();
			Config.DEBUG = Config.LOW_FPS = Config.VERY_LOW_FPS = false;
		}
	}
	
	[Fact]
	public void LowFpsGoesOffWhenTheRateRecoversUnlessForced () {
		Config.DEBUG = true;
		try
		{
			Game.Drive();
			Seconds(2, 30);
			Assert.True(Game.Drew("\"LowFps : False - 30\""));
			Seconds(5, 20);
			Assert.True(Config.LOW_FPS);
			Assert.False(Config.VERY_LOW_FPS);
			Seconds(3, 30);
			Assert.True(Config.LOW_FPS);
			Seconds(2, 30);
			Assert.False(Config.LOW_FPS);
			Config.forceLOWFPS = true;
			Seconds(5, 20);
			Seconds(6, 30);
			Assert.True(Config.LOW_FPS);
		}
		finally
		{
			Config.DEBUG = Config.LOW_FPS = Config.VERY_LOW_FPS = Config.forceLOWFPS = false;
		}
	}
}
