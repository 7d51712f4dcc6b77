/*
 * Tests drive a Unity scene through the Game helper and assert on scene objects. They check that
 * one button toggles the beacon lights, the siren and the button texture together. They check that
 * a beacon with one light and no siren starts from isActive. They also check the shadow and the
 * water splash as the vehicle moves and as static Config fields change.
 */
using UnityEngine;
using Xunit;

public class VehicleTests {
	/// <summary>
	/// GetComponentsInChildren skips inactive objects by default, so this counts only the lights
	/// that are switched on.
	/// </summary>
	static int LightsOn { get { return GameObject.Find("Player").GetComponentsInChildren<Gyrophare>().Length; } }
	static Renderer Shadow { get { return GameObject.Find("OmbrePlane").GetComponent<Renderer>(); } }
	static ParticleEmitter Splash { get { return GameObject.Find("WatterPlane").GetComponent<ParticleEmitter>(); } }
	
	[Fact]
	public void TheBeaconButtonSwitchesLightsSirenAndItsTextureTogether () {
		Game.Drive();
		GyroManage gyro = GameObject.Find("Player").GetComponent<GyroManage>();
		AudioSource siren = GameObject.Find("Siren").audio;
		Assert.Equal(0, LightsOn);
		Assert.True(Game.Drew("Button (20,600 100x100) beaconOff"));
		// The point (70,650) falls inside the button rectangle, which spans x 20–120 and y
		// 600–700.
		Game.Click(70, 650);
		Assert.True(gyro.isActive);
		Assert.Equal(2, LightsOn);
		Assert.True(siren.isPlaying);
		Assert.True(Game.Drew("beaconOn"));
		Game.Click(70, 650);
		Assert.False(gyro.isActive);
		Assert.Equal(0, LightsOn);
		Assert.False(siren.isPlaying);
		Assert.True(Game.Drew("beaconOff"));
	}
	
	[Fact]
	public void ABeaconWithOneLightAndNoSirenStartsAsIsActiveSays () {
		Game.Start();
		GyroManage gyro = GameObject.Find("Player").GetComponent<GyroManage>();
		// The light is deactivated before it is unlinked, so LightsOn cannot count it.
		gyro.gyro2.gameObject.SetActive(false);
		gyro.gyro2 = null;
		gyro.audioSiren = null;
		gyro.isActive = true;
		Game.Run(35);
		Assert.Equal(1, LightsOn);
		Assert.True(Game.Drew("beaconOn"));
		Game.Click(70, 650);
		Assert.Equal(0, LightsOn);
		Assert.False(gyro.isActive);
	}
	
	[Fact]
	public void TheShadowFadesOverGroundAndTheSplashShowsOverWater () {
		Game.Drive();
		Assert.True(Shadow.enabled);
		Assert.Equal(0.667f, Shadow.material.color.a, 3);
		Assert.Equal(0.12f, GameObject.Find("OmbrePlane").transform.position.y, 3);
		Assert.False(Splash.emit);
		Game.Run(60, KeyCode.LeftArrow);
		Game.Run(75, KeyCode.UpArrow);
		Assert.False(Shadow.enabled);
		Assert.True(Splash.emit);
		Assert.Equal(20f, Splash.maxEmission);
		Assert.Equal(-26f, GameObject.Find("WatterPlane").transform.position.z, 1);
		// VERY_LOW_FPS is restored after a single run, yet maxEmission stays at 0 afterwards.
		Config.VERY_LOW_FPS = true;
		Game.Run(1);
		Config.VERY_LOW_FPS = false;
		Assert.Equal(0f, Splash.maxEmission);
		Config.currentMISSION = Config.AllMissions[0];
		// Step 6 of the first mission stops the splash, and step 5 keeps both effects off after
		// 300 forward runs.
		Config.Step = 6;
		Game.Run(1);
		Assert.False(Splash.emit);
		Config.Step = 5;
		Game.Run(300, KeyCode.UpArrow);
		Assert.False(Shadow.enabled);
		Assert.False(Splash.emit);
	}
}
