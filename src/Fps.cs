/*
 * Measures frames per second in one-second windows and switches Config.LOW_FPS on or off after a
 * sustained change. After triggerTime seconds of running, it lowers and saves the quality setting
 * once if the average rate is under 16. In debug mode it also draws the rate and the mission step
 * in a corner box.
 */
using UnityEngine;

public class Fps : MonoBehaviour {

	float lastTime;
	int nbFPS; 
	int currentFPS;
    public static float triggerTime = 8f;
    private bool setLowQuality;
    /// <summary>
    /// These fields are static, so the totals keep growing across scenes and instances instead of
    /// restarting with each component.
    /// </summary>
    public static float totalUpTime;
    public static float totalFrames;
    private int countLowFps;

	// Use this for initialization
	void Start () { 
        countLowFps = 0;
		lastTime = Time.time; 
		nbFPS = 0; 
	} 
	  
	// Update is called once per frame 
	void Update () { 
		if( Time.time - lastTime >= 1 ) { 
			//reset the counter if a second has passed 
			if (Config.LOW_FPS && currentFPS>= Config.constLowFps1 && !Config.forceLOWFPS)
            {
                countLowFps++;
                if (countLowFps > 3)
                {
                    countLowFps = 0;
                    Config.LOW_FPS = false;
                }
            }
            else if (!Config.LOW_FPS && currentFPS < Config.constLowFps1)
            {
                countLowFps++;
                if (countLowFps > 3)
                {
                    countLowFps = 0;
                    // VERY_LOW_FPS is raised only here, at the moment LOW_FPS turns on, and this
                    // component never clears it.
                    if (currentFPS <= Config.constLowFps2)
                    {
                        Config.VERY_LOW_FPS = true;
                    }
                    Config.LOW_FPS = true;
                }
            }
            else
                countLowFps = 0;

			lastTime = Time.time; 
			nbFPS = currentFPS; 
			// currentFPS counts the frames of the second just ended; the frame that closes a
			// second is the first of the next.
			currentFPS = 1; 

            totalFrames += nbFPS;
            totalUpTime++;
            if (totalUpTime >= triggerTime && !setLowQuality)
            {
                // The flag is set before the test, so the average is checked only once per
                // component, whatever the result.
                setLowQuality=true;
                float currentAvgFps=totalFrames / totalUpTime;
                if (currentAvgFps < 16)
                {
                    Debug.Log("Low frameate; reducing quality");
                    Config.Quality = -1;
                    ManageQuality.lastInstance.SetQuality(-1f);

                    PlayerPrefs.SetInt("quality",Config.Quality);
                    PlayerPrefs.Save();
                }
            }
		} 
		else { 
			//increase the FPS counter 
			currentFPS++;
				
		} 
	} 
	
	void OnGUI() {
		if (!Config.DEBUG) return;
		GUI.skin = Config.guiskin;
		GUI.skin.GetStyle("Label").fontSize = Mathf.RoundToInt(10 * Config.WidthRatio);
		
		GUI.Box(new Rect(Screen.width - 160*Config.WidthRatio, Screen.height - 25*Config.HeightRatio, 160*Config.WidthRatio, 25*Config.HeightRatio), string.Empty);
		GUI.Label(new Rect(Screen.width - 160*Config.WidthRatio, Screen.height - 25*Config.HeightRatio, 160*Config.WidthRatio, 25*Config.HeightRatio), "LowFps : "+ Config.LOW_FPS +" - "+nbFPS, "Label");
        GUI.Label(new Rect(Screen.width - 160*Config.WidthRatio, Screen.height - 45*Config.HeightRatio, 160*Config.WidthRatio, 25*Config.HeightRatio), "Step : " + Config.Step+" - MStep : "+Config.MissionStep, "Label");
	}
	
}
