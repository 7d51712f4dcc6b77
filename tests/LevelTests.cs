/*
 * Starts the level through Game and checks the mission catalogue, the intro, driving by keys and
 * by touch, the pads, pausing and what Escape does after a mission ends. The steps asserted come
 * from Config.Step: 7 while the intro waits, 0 just after the start, 5 in free drive, 3 paused,
 * and 6, 8 and 9 after a lost, aborted and won mission.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests {
	[Fact]
	public void CatalogueHoldsTwentyFiveMissionsAndFillsAgainWithoutDoubling () {
		Game.Start();
		// The second start rebuilds the catalogue, which must still hold exactly the ids 1 to 25.
		Game.Start();
		Assert.Equal(Enumerable.Range(1, 25), Config.AllMissions.Select(m => m.Id));
		// Ids run from 1 in order, so index 2 is mission 3 and index 4 is mission 5.
		OneMission follow = Config.AllMissions[2], boxes = Config.AllMissions[4];
		Assert.Equal((int)Config.KindOfMission.F_Follow, follow.Type);
		Assert.Equal(new float[] { 30, 45, 0 }, new[] { follow.star3, follow.star2, follow.opt3 });
		Assert.Equal("Follow the chopper.", follow.line2);
		Assert.Equal(new float[] { 1, 2, 3 }, new[] { boxes.opt1, boxes.opt2, boxes.opt3 });
		Assert.Equal("Cargo Delivered", boxes.starmsg);
		Assert.Equal((int)Config.KindOfMission.K_Kamikaze, Config.AllMissions[7].Type);
		Assert.Equal(25, GameObject.Find("Missions").GetComponent<ManageMission>().tabStar.Length);
		InitMissions.setAllMissions();
		Assert.Equal(25, Config.AllMissions.Count);
	}
	
	[Fact]
	public void IntroWaitsForSkipThenFreeDriveBeginsAfterASecond () {
		Game.Start(intro: true);
		Game.Run(60);
		Assert.Equal(7, Config.Step);
		Assert.Null(GameObject.Find("AllControls"));
		Assert.True(Game.Drew("\"Skip\""));
		Game.Click(1100, 675);
		Assert.Equal(0, Config.Step);
		Assert.False(Config.showIntro);
		Assert.Null(GameObject.Find("IntroCam"));
		// Click already ran two frames, so free drive begins between 27 and 37 frames after the
		// press.
		Game.Run(25);
		Assert.Equal(0, Config.Step);
		Game.Run(10);
		Assert.Equal(5, Config.Step);
		Assert.True(Config.showGUI);
		Assert.NotNull(GameObject.Find("AllControls"));
	}
	
	[Fact]
	public void WithoutIntroTheStoryCanvasAndIntroCameraAreHidden () {
		Game.Start();
		Assert.Equal(0, Config.Step);
		Assert.Null(GameObject.Find("Canvas"));
		Assert.Null(GameObject.Find("IntroCam"));
	}
	
	[Fact]
	public void ArrowKeysDriveAndTurnOnlyInFreeDriveOrAMission () {
		Game.Start();
		// Before free drive the key moves nothing; the 25 frames after it make up the 35 that
		// Drive waits.
		Game.Run(10, KeyCode.UpArrow);
		Assert.Equal(0f, Game.Player.position.z);
		Game.Run(25);
		Game.Run(30, KeyCode.UpArrow);
		Assert.Equal(10f, Game.Player.position.z, 2);
		Game.Run(30, KeyCode.LeftArrow);
		// Thirty frames of LeftArrow make a quarter turn left, and the transform stub reports -90
		// degrees as 270.
		Assert.Equal(270f, Game.Player.eulerAngles.y, 1);
		Game.Run(15, KeyCode.UpArrow, KeyCode.RightArrow);
		Assert.InRange(Game.Player.position.x, -5f, -1f);
		Config.currentMISSION = Config.AllMissions[0];
		Config.Step = 6;
		Vector3 before = Game.Player.position;
		Game.Run(10, KeyCode.UpArrow);
		Assert.Equal(before, Game.Player.position);
	}
	
	[Fact]
	public void OnAndroidATouchDrivesAndSteersByItsSideOfTheScreen () {
		Application.platform = RuntimePlatform.Android;
		try
		{
			Game.Drive();
			Game.Run(10, KeyCode.UpArrow);
			Assert.Equal(0f, Game.Player.position.z);
			// Game.Run would release the mouse, since it passes null to SetInput, so the touch is
			// held by calling Host.Frame directly.
			Host.SetInput(new KeyCode[0], new Vector2(Screen.width, 300));
			for (int i = 0; i < 30; i++)
				Host.Frame();
			Assert.InRange(Game.Player.position.z, 1f, 9f);
			Assert.InRange(Game.Player.position.x, 1f, 9f);
		}
		finally
		{
			Application.platform = RuntimePlatform.LinuxPlayer;
		}
	}
	
	[Theory]
	[InlineData(0, false, false)]
	[InlineData(1, true, false)]
	[InlineData(2, false, true)]
	public void PadsFollowPadMode (int padMode, bool rightPad, bool steerPad) {
		// Set before Drive builds the level and reset right after, so later tests see mode 0.
		Config.PadMode = padMode;
		Game.Drive();
		Config.PadMode = 0;
		Assert.Equal(rightPad, GameObject.Find("RightPad") != null);
		Assert.Equal(steerPad, GameObject.Find("SteerPad") != null);
	}
	
	[Fact]
	public void EscapePausesOnceAndResumeReturnsToTheStepBefore () {
		Game.Drive();
		Game.Run(1, KeyCode.Escape);
		Assert.Equal(3, Config.Step);
		Assert.True(AudioListener.pause);
		// A frame without keys releases Escape, so the next frame's Escape is a fresh press; the
		// step stays 3 instead of toggling back.
		Game.Run(1);
		Game.Run(1, KeyCode.Escape);
		Assert.Equal(3, Config.Step);
		Assert.Equal(5, Config.LastStep);
		Assert.True(Game.Drew("\"Resume\""));
		Assert.False(Game.Drew("\"Abort\""));
		Game.Click(640, 325);
		Assert.Equal(5, Config.Step);
		Assert.False(AudioListener.pause);
	}
	
	[Fact]
	public void GoingToTheBackgroundPausesUnlessAnInterstitialDidIt () {
		Game.Drive();
		Config.PauseBecauseInterstitial = true;
		// The first pause only clears the interstitial flag; the second one really pauses.
		Host.Send("OnApplicationPause", true);
		Assert.Equal(5, Config.Step);
		Assert.False(Config.PauseBecauseInterstitial);
		Host.Send("OnApplicationPause", true);
		Assert.Equal(3, Config.Step);
	}
	
	[Fact]
	public void EscapeEndsAWonOrAbortedMissionAndLeavesALostOneForTheMenu () {
		foreach (int step in new[] { 9, 8 })
		{
			Game.Drive();
			Config.currentMISSION = Config.AllMissions[0];
			Config.Step = step;
			Game.Run(1, KeyCode.Escape);
			Assert.Equal(5, Config.Step);
			Assert.Equal(5, Config.LastStep);
		}
		// Releases Escape first. Escape after a lost mission loads the menu level, which has no
		// builder, so the run ends and every object is gone.
		Game.Run(1);
		Config.Step = 6;
		Game.Run(1, KeyCode.Escape);
		Assert.True(Host.ended);
		Assert.Equal("menu", Application.loadedLevelName);
		Assert.True(GameObject.Find("Player") == null);
	}
}
