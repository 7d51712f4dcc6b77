/*
 * Drives a level's session flow through Config.Step. Awake chooses the intro path (Step 7, skip
 * button shown) or the story canvas path (Step 0) and resets per-level flags. Start picks touch
 * input on Android and keyboard input elsewhere, starts PlayerMove, hides pads according to
 * Config.PadMode and hides all controls. Update reveals the controls after a one-second wait,
 * feeds input to PlayerMove every frame and maps Escape to an action chosen by Config.Step.
 */
using UnityEngine;

public class MyGame : MonoBehaviour {
	InputClavier inClavier;
	InputTactil inTactil;
	PlayerMove playerMove;
	PauseGui pauseMenu;
	GameObject allControl;
	
	float waitTime;
	bool mustWait;
	bool showHints = true;
	
	// Use this for initialization
	void Awake () {
		// The intro path needs both the showIntro flag and an object named IntroCam in the scene.
		if (Config.showIntro && GameObject.Find("IntroCam"))
		{
			Config.Step = 7;
			GameObject.Find("Missions").GetComponent<ManageMission>().showSkipButton();
		}
		else
		{
			StoryCanvas.doYourThing(true, false);
			Config.Step = 0;
			if (GameObject.Find("Canvas"))
				GameObject.Find("Canvas").SetActive(false);
		}
		Config.winNbStar = 0;
		Config.PauseBecauseInterstitial = false;
		Config.comeFromOpengl = true;
		if (!Config.muteAll) AudioListener.pause = false;
	}
	
	void Start () {
		if (Application.platform == RuntimePlatform.Android)
		{
			inTactil = (InputTactil)this.gameObject.GetComponent(typeof(InputTactil));
			inTactil.StartMe();
		}
		else
		{
			inClavier = (InputClavier)this.gameObject.GetComponent(typeof(InputClavier));
			inClavier.StartMe();
		}
		playerMove = (PlayerMove)this.gameObject.GetComponent(typeof(PlayerMove));
		playerMove.StartMe();
		pauseMenu = (PauseGui)GameObject.Find("PauseBox").GetComponent(typeof(PauseGui));
		
		// PadMode 2 keeps only SteerPad, 1 keeps only RightPad, and any other value hides both.
		if (Config.PadMode == 2)
			GameObject.Find("RightPad").SetActive(false);
		else if (Config.PadMode == 1)
			GameObject.Find("SteerPad").SetActive(false);
		else
		{
			GameObject.Find("RightPad").SetActive(false);
			GameObject.Find("SteerPad").SetActive(false);
		}

		allControl = GameObject.Find("AllControls");
		allControl.SetActive(false);
		Config.showGUI = false;
		waitTime = 0f;
		mustWait = true;
	}
	
	// Update is called once per frame
	void Update () {	
		// While Step is 7 the timer is held, so the controls stay hidden until Step changes; after
		// one second on any other step they appear and Step becomes 5.
		if (mustWait && Config.Step != 7)
		{
			waitTime += Time.deltaTime;
			if (waitTime > 1f)
			{
				allControl.SetActive(true);
				Config.showGUI = true;
				Config.Step = 5;	
				Config.LastStep = Config.Step;
				mustWait = false;
			}
		}
		
		if (Application.platform == RuntimePlatform.Android)
		{
			inTactil.UpdateMe(playerMove);
			
			// Escape: steps 2 and 6 play the click and load the menu scene, 8 aborts the mission,
			// 9 closes a won mission, 10 loads the menu, and any other step opens the pause menu.
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (Config.Step == 2 || Config.Step == 6)
				{
					GameObject.Find("ClicButton").audio.Play();
					Application.LoadLevel("menu");
				}
				else if (Config.Step == 8) { // Cancel mission
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickAbortMission();
				}
				else if (Config.Step == 9) {
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickWinEndMission();	
				}
				else if (Config.Step == 6) {
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickLostEndRetry();
				}
				else if (Config.Step == 10)
				{
					GameObject.Find("ClicButton").audio.Play();
					Application.LoadLevel("menu");
				}
				else
					pauseMenu.askForPause(true);
			}
		}
		else
		{
			inClavier.UpdateMe(playerMove);
			
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				if (Config.Step == 2 || Config.Step == 6)
				{
					GameObject.Find("ClicButton").audio.Play();
					Application.LoadLevel("menu");
				}
				else if (Config.Step == 8)
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickAbortMission();
				else if (Config.Step == 9)
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickWinEndMission();
				else if (Config.Step == 6)
					GameObject.Find("Missions").GetComponent<ManageMission>().onClickLostEndRetry();
				else if (Config.Step == 10)
				{
					GameObject.Find("ClicButton").audio.Play();
					Application.LoadLevel("menu");
				}
				else
					pauseMenu.askForPause(true);
			}
		}
	}
	
	/// <summary>
	/// Opens the pause menu when the app is paused, except on Step 3 or when the pause came from an
	/// interstitial; on Step 3 the audio listener is paused, whatever isPause is.
	/// </summary>
	void OnApplicationPause(bool isPause)
	{
		if (isPause && Config.Step != 3 && pauseMenu && !Config.PauseBecauseInterstitial)
		{
			pauseMenu.askForPause(true);
		}
		else if (Config.Step == 3) {
			AudioListener.pause = true;
		}
		// Cleared on every call, so the interstitial flag suppresses only one pause event.
		Config.PauseBecauseInterstitial = false;
	}
}
