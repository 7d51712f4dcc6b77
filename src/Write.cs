using UnityEngine;

/// <summary>
/// The mission's text on screen: the top-left message and the score line while a mission runs,
/// and the result after it (the stars won, or why it failed).
/// </summary>
public class Write : MonoBehaviour {
	public bool hasFailedExplication;
	public string failedExplication = "";
	
	string topLeft = "";
	float topLeftUntil;
	bool topLeftBlink;
	bool finished = true;
	
	/// <summary>
	/// Shows text at the top left for that many seconds, or until the next text when seconds is 0.
	/// </summary>
	public void ecrireTopLeft (string text, float seconds, bool blink) {
		topLeft = text;
		topLeftUntil = seconds > 0f ? Time.time + seconds : 0f;
		topLeftBlink = blink;
	}
	
	public void changeTextFin () {
		finished = true;
	}
	
	public void changeTextNotFin () {
		finished = false;
	}
	
	void OnGUI () {
		if (Config.Step != 1 && Config.Step != 9 && Config.Step != 6)
			return;
		OneMission mission = Config.currentMISSION;
		string score = mission.starmsg + " " + Config.levelTime + " " + mission.starunite;
		if (Config.Step == 1)
		{
			if ((topLeftUntil == 0f || Time.time < topLeftUntil) && (!topLeftBlink || (int)(Time.time * 2f) % 2 == 0))
				GUI.Label(new Rect(10f, 10f, 600f, 30f), topLeft);
			GUI.Label(new Rect(10f, 40f, 600f, 30f), score);
			return;
		}
		GUI.Box(new Rect(Screen.width / 2f - 200f, Screen.height / 2f - 150f, 400f, 200f), Config.Step == 9 ? "Mission complete!" : "Mission failed");
		GUI.Label(new Rect(Screen.width / 2f - 180f, Screen.height / 2f - 100f, 360f, 30f), hasFailedExplication ? failedExplication : "Stars: " + Config.winNbStar + " / 3");
		GUI.Label(new Rect(Screen.width / 2f - 180f, Screen.height / 2f - 60f, 360f, 30f), finished ? score : "Not finished");
	}
}
