/*
 * Plays missions from free drive and checks how each kind is won, lost or aborted: following a
 * car, following a truck with boxes, knocking out opponents and collecting packages. The optional
 * quarter turn given to Game.StartMission decides which spot is reached. Results are read from
 * Config.Step, winNbStar, levelTime and ManageMission.tabStar.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MissionTests {
	static ManageMission Missions { get { return GameObject.Find("Missions").GetComponent<ManageMission>(); } }
	static AIMain FollowedCar { get { return GameObject.Find("Mission").GetComponent<FollowCar>().aiCar.GetComponent<AIMain>(); } }
	
	/// <summary>Holds UpArrow while the car is more than twelve units ahead, until it arrives.</summary>
	static void FollowUntilTheCarArrives () {
		// The 1000-frame cap keeps the loop from running forever when the car never arrives; the
		// asserts that follow then report it.
		for (int frame = 0; !FollowedCar.aiMainFinished && frame < 1000; frame++)
			Game.Run(1, FollowedCar.transform.position.z - Game.Player.position.z > 12f ? new[] { KeyCode.UpArrow } : new KeyCode[0]);
	}
	
	[Fact]
	public void FollowingCloselyWinsThreeStarsEightTenthsOfASecondAfterTheCarArrives () {
		Game.StartMission();
		Assert.Same(Config.AllMissions[2], Config.currentMISSION);
		Assert.True(Game.Shows("\"Folllow the target!\""));
		FollowUntilTheCarArrives();
		// The win comes 24 to 26 frames after arrival, about 0.8 s at 1/30 s a frame.
		Game.Run(23);
		Assert.Equal(1, Config.Step);
		Game.Run(3);
		Assert.Equal(9, Config.Step);
		Assert.Equal(3, Config.winNbStar);
		Assert.Equal(3, Missions.tabStar[2]);
		Assert.True(Game.Drew("\"Stars: 3 / 3\""));
		Assert.True(Game.Drew("\"Max Distance " + Config.levelTime + " m\""));
		Assert.InRange(float.Parse(Config.levelTime), 8f, 12f);
		// The button at (640, 625) continues after a win here and retries after a loss in the next
		// test.
		Game.Click(640, 625);
		Assert.Equal(5, Config.Step);
		Assert.Null(GameObject.Find("Mission"));
		Config.winNbStar = 1;
		// A later one-star win keeps the three stars already held for mission 3.
		Missions.WinMission();
		Assert.Equal(3, Missions.tabStar[2]);
	}
	
	[Fact]
	public void FallingBehindLosesAndRetryReloadsTheLevel () {
		Game.StartMission();
		Game.Run(400);
		Assert.Equal(6, Config.Step);
		Assert.True(Game.Drew("\"You have been outrun...\""));
		Assert.True(Game.Drew("\"Not finished\""));
		Transform player = Game.Player;
		Game.Click(640, 625);
		Assert.Equal("game", Host.loaded.Last());
		Assert.NotSame(player, Game.Player);
		Assert.Equal(0f, Game.Player.position.z);
	}
	
	[Fact]
	public void RammingTheTargetLosesAndStopsIt () {
		Game.StartMission();
		AIMain car = FollowedCar;
		Game.Run(300, KeyCode.UpArrow);
		Assert.Equal(6, Config.Step);
		Assert.Equal("You have hit the target...", GameObject.Find("Main Camera").GetComponent<Write>().failedExplication);
		Assert.True(GameObject.Find("Mission").audio.isPlaying);
		Vector3 stoppedAt = car.transform.position;
		// Forcing the step back to a running mission shows that the rammed car no longer moves.
		Config.Step = 1;
		Game.Run(10);
		Assert.Equal(stoppedAt, car.transform.position);
	}
	
	[Fact]
	public void AHitAfterTheCarArrivesIsIgnored () {
		Game.StartMission();
		FollowUntilTheCarArrives();
		Game.Run(1);
		// Called directly, so the hit lands after the car has already arrived.
		GameObject.Find("Mission").GetComponent<FollowCar>().CollisionAi();
		Game.Run(30);
		Assert.Equal(9, Config.Step);
	}
	
	[Fact]
	public void WithOpt3ThreeTheBoxesCountedGiveTheStars () {
		Game.Drive();
		// Giving this spot ID 5 makes entering it start mission 5, the cargo mission at index 4.
		GameObject.Find("Spot 3").GetComponent<StartMission>().ID = 5;
		Game.IntoSpot();
		Assert.True(Game.Shows("\"Follow the truck, don't hit it!\""));
		GameObject.Find("Mission").GetComponent<FollowCar>().UpdateBoxCount(2);
		FollowUntilTheCarArrives();
		Game.Run(30);
		Assert.Equal(9, Config.Step);
		Assert.Equal(3, Config.winNbStar);
		Assert.Equal("2", Config.levelTime);
	}
	
	[Fact]
	public void KnockingOneOpponentOutWhileTheOthersEscapeWinsOneStar () {
		Game.StartMission(KeyCode.LeftArrow);
		Game.Run(1);
		Assert.True(Game.Drew("\"Crash all the gangsters !\""));
		Game.Run(60, KeyCode.UpArrow);
		// Sixty frames forward ram one opponent, counted in currentScore; two cars later end with
		// aiMainFinished set.
		Assert.Equal(1f, Config.currentScore);
		Game.Run(300);
		Assert.Equal(2, GameObject.Find("Mission").GetComponentsInChildren<AIMain>().Count(car => car.aiMainFinished));
		Assert.Equal(9, Config.Step);
		Assert.Equal(1, Config.winNbStar);
		Assert.Equal("1", Config.levelTime);
	}
	
	[Fact]
	public void LettingEveryOpponentEscapeLoses () {
		Game.StartMission(KeyCode.LeftArrow);
		Game.Run(400);
		Assert.Equal(6, Config.Step);
		Assert.True(Game.Drew("\"All opponents escaped...\""));
	}
	
	[Fact]
	public void EachPackageCountsOnceAndCollectingBothWins () {
		Game.StartMission(KeyCode.RightArrow);
		Game.Run(40, KeyCode.UpArrow);
		Assert.Equal("1", Config.levelTime);
		Assert.True(GameObject.Find("ClicButton").audio.isPlaying);
		// GameObject.Find skips inactive objects, so hiding the first one-shot source lets the
		// next one be found.
		GameObject packageSound = GameObject.Find("One shot audio");
		packageSound.SetActive(false);
		Assert.Equal("package", packageSound.audio.clip.name);
		Assert.Equal("pickUp", GameObject.Find("One shot audio").audio.clip.name);
		Game.Run(60, KeyCode.RightArrow);
		Game.Run(30, KeyCode.UpArrow);
		Game.Run(60, KeyCode.LeftArrow);
		// The count is still one after this driving, since each package counts once.
		Assert.Equal("1", Config.levelTime);
		Game.Run(70, KeyCode.UpArrow);
		Assert.Equal(9, Config.Step);
		Assert.Equal(3, Config.winNbStar);
		// Index 8 is mission 9, so the three stars are stored for it.
		Assert.Equal(3, Missions.tabStar[8]);
	}
	
	[Fact]
	public void AbortingFromThePauseBoxEndsTheMissionWithoutStars () {
		Game.StartMission();
		Game.Run(1, KeyCode.Escape);
		// (640, 395) is the Abort button in the pause box that Escape opened.
		Game.Click(640, 395);
		Assert.Equal(8, Config.Step);
		Game.Run(1, KeyCode.Escape);
		Assert.Equal(5, Config.Step);
		Assert.Null(GameObject.Find("Mission"));
		Assert.Equal(0, Missions.tabStar[2]);
	}
}
