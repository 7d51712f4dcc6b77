using UnityEngine;

/// <summary>
/// A package mission: counts the packages collected and wins when every one of the mission's
/// packages is in, starred by the count against star3 and star2.
/// </summary>
public class FindPackages : MonoBehaviour {
	int count, total;
	ManageMission manageMission;
	
	void Start () {
		count = 0;
		total = GetComponentsInChildren<PackageOne>().Length;
		Config.currentScore = 0;
		Config.levelTime = "0";
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		((Write)GameObject.Find("Main Camera").GetComponent(typeof(Write))).ecrireTopLeft(Config.currentMISSION.line2, 0, false);
	}
	
	public void OneMore () {
		count++;
		Config.currentScore = count;
		Config.levelTime = count.ToString();
		if (count < total)
			return;
		if (count >= Config.currentMISSION.star3)
			Config.winNbStar = 3;
		else if (count >= Config.currentMISSION.star2)
			Config.winNbStar = 2;
		else
			Config.winNbStar = 1;
		manageMission.WinMission();
	}
}
