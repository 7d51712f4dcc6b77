/*
 * Scores a mission where opponents leave the play area. isOUT counts an opponent out in both
 * scores, while finishOK counts one that finished only in currentScore2. Once currentScore2
 * reaches opt2, the mission ends.
 */
using UnityEngine;

public class NoescapeMain : MonoBehaviour {
	
	Write myWrite;
	ManageMission manageMission;
	
	// Use this for initialization
	void Awake () {
		Config.levelTime = "0";
		Config.currentScore = 0;
		Config.currentScore2 = 0;
		myWrite = (Write)(GameObject.Find("Main Camera").GetComponent(typeof(Write)));
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
	}
	
	void Start(){
		if (Config.currentMISSION.opt3 == 1f)
			myWrite.ecrireTopLeft ("Crash all the gangsters !",0,false);
		else
			myWrite.ecrireTopLeft ("Push the opponents off the bridge !",0,false);
	}
	
	
	public void isOUT(bool playMusic)
	{
		if (Config.Step != 1)
			return;	
		Config.currentScore2 ++;
		Config.currentScore ++;
		if (playMusic) audio.Play();
		
		if (Config.currentScore2 >= Config.currentMISSION.opt2)
			missionFin();
	}
	
	public void finishOK()
	{
		if (Config.Step != 1)
			return;	
		Config.currentScore2 ++;
		
		if (Config.currentScore2 >= Config.currentMISSION.opt2)
			missionFin();
	}
	
	void missionFin()
	{
		// With no opponent out the mission is lost; otherwise stars follow the count, so star3 4,
		// star2 2 and 3 out give 2 stars.
		if (Config.currentScore == 0) {
			myWrite.hasFailedExplication = true;
			myWrite.failedExplication = "All opponents escaped...";
			manageMission.LostMission();
		}
		else
		{
			int i = (int)Config.currentScore;
			if (i >= Config.currentMISSION.star3)
				Config.winNbStar = 3;
			else if (i >= Config.currentMISSION.star2)
				Config.winNbStar = 2;
			else
				Config.winNbStar = 1;
			Config.levelTime = i.ToString();
			manageMission.WinMission();
		}
	}
}
