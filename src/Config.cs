using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Game-wide settings and state shared by the scripts; Step says what the level is doing:
/// 0 start without intro, 1 mission running, 3 paused, 5 free drive, 6 mission lost, 7 intro,
/// 8 asked whether to abort the mission, 9 mission won.
/// </summary>
public static class Config {
	public enum KindOfMission { M_Timer, T_Classic, F_Follow, R_Ram, B_Racing, C_Touch, K_Kamikaze, A_Scavenge, D_Destruction }
	
	public static string levelTime = "0";
	public static float currentScore, currentScore2;
	public static float WidthRatio = 1f, HeightRatio = 1f;
	
	public static OneMission currentMISSION;
	public static List<OneMission> AllMissions;
	
	public static int Step, LastStep, MissionStep;
	public static int winNbStar;
	public static int Quality;
	public static int PadMode;
	/// <summary>
	/// Frame rates per second: under the first LOW_FPS is turned on, at or under the second VERY_LOW_FPS.
	/// </summary>
	public static int constLowFps1 = 25, constLowFps2 = 15;
	
	public static bool LOW_FPS, VERY_LOW_FPS, forceLOWFPS;
	public static bool DEBUG;
	public static bool showIntro = true;
	public static bool showGUI;
	public static bool PauseBecauseInterstitial;
	public static bool comeFromOpengl;
	public static bool muteAll;
	
	public static GUISkin guiskin;
}
