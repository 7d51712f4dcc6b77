using UnityEngine;

/// <summary>
/// Sets up the screen for a level that starts without its intro: the intro camera off when the
/// intro is skipped, the story canvas shown or hidden.
/// </summary>
public static class StoryCanvas {
	
	public static void doYourThing (bool skipIntro, bool showStory) {
		GameObject introCam = GameObject.Find("IntroCam");
		if (introCam)
			introCam.SetActive(!skipIntro);
		GameObject canvas = GameObject.Find("Canvas");
		if (canvas)
			canvas.SetActive(showStory);
	}
}
