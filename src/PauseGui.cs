using UnityEngine;

/// <summary>
/// The pause box: pausing keeps the step it interrupted in LastStep; Resume returns to it, and
/// Abort asks whether to end the running mission (Step 8).
/// </summary>
public class PauseGui : MonoBehaviour {
	
	public void askForPause (bool pause) {
		if (pause)
		{
			if (Config.Step == 3)
				return;
			Config.LastStep = Config.Step;
			Config.Step = 3;
			AudioListener.pause = true;
		}
		else
		{
			Config.Step = Config.LastStep;
			if (!Config.muteAll) AudioListener.pause = false;
		}
	}
	
	void OnGUI () {
		if (Config.Step != 3)
			return;
		GUI.Box(new Rect(Screen.width / 2f - 150f, Screen.height / 2f - 100f, 300f, 200f), "Pause");
		if (GUI.Button(new Rect(Screen.width / 2f - 100f, Screen.height / 2f - 60f, 200f, 50f), "Resume"))
			askForPause(false);
		if (Config.LastStep == 1 && GUI.Button(new Rect(Screen.width / 2f - 100f, Screen.height / 2f + 10f, 200f, 50f), "Abort"))
			Config.Step = 8;
	}
}
