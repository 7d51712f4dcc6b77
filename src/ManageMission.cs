using UnityEngine;

/// <summary>
/// Holds the mission catalogue and the best stars won on each mission (tabStar, by position in
/// Config.AllMissions), and draws the buttons of the intro and of the mission's end.
/// </summary>
public class ManageMission : MonoBehaviour {
	public int[] tabStar;
	
	bool skipButton;
	GameObject missionObject;
	
	void Awake () {
		InitMissions.setAllMissions();
		tabStar = new int[Config.AllMissions.Count];
	}
	
	public void showSkipButton () {
		skipButton = true;
	}
	
	/// <summary>
	/// Starts the spot's mission: the catalogue's mission of its ID, and its mission object.
	/// </summary>
	public void launchMission (StartMission spot) {
		Config.currentMISSION = Config.AllMissions[Utils.MissionGetPosFromId(spot.ID)];
		Config.Step = 1;
		Config.LastStep = 1;
		missionObject = spot.mission;
		missionObject.SetActive(true);
	}
	
	/// <summary>
	/// The mission is won with Config.winNbStar stars; tabStar keeps the best.
	/// </summary>
	public void WinMission () {
		Config.Step = 9;
		int i = Utils.MissionGetPosFromId(Config.currentMISSION.Id);
		if (Config.winNbStar > tabStar[i])
			tabStar[i] = Config.winNbStar;
	}
	
	public void LostMission () {
		Config.Step = 6;
	}
	
	public void onClickWinEndMission () {
		endMission();
	}
	
	public void onClickAbortMission () {
		endMission();
	}
	
	public void onClickLostEndRetry () {
		Application.LoadLevel(Application.loadedLevelName);
	}
	
	void endMission () {
		if (missionObject)
			missionObject.SetActive(false);
		Config.Step = 5;
		Config.LastStep = 5;
	}
	
	void OnGUI () {
		Rect middle = new Rect(Screen.width / 2f - 100f, Screen.height - 120f, 200f, 50f);
		if (Config.Step == 7 && skipButton && GUI.Button(new Rect(Screen.width - 220f, Screen.height - 70f, 200f, 50f), "Skip"))
		{
			GameObject.Find("IntroCam").SetActive(false);
			Config.showIntro = false;
			Config.Step = 0;
		}
		else if (Config.Step == 9 && GUI.Button(middle, "Continue"))
			onClickWinEndMission();
		else if (Config.Step == 6 && GUI.Button(middle, "Retry"))
			onClickLostEndRetry();
		else if (Config.Step == 8)
		{
			GUI.Box(new Rect(Screen.width / 2f - 150f, Screen.height / 2f - 100f, 300f, 200f), "Abort the mission?");
			if (GUI.Button(new Rect(Screen.width / 2f - 100f, Screen.height / 2f - 60f, 200f, 50f), "Abort"))
				onClickAbortMission();
			else if (GUI.Button(new Rect(Screen.width / 2f - 100f, Screen.height / 2f + 10f, 200f, 50f), "Resume"))
				GameObject.Find("PauseBox").GetComponent<PauseGui>().askForPause(false);
		}
	}
}
