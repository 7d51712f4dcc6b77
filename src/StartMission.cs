using UnityEngine;

/// <summary>
/// A mission's spot on the map: the player driving into it in free drive starts the mission
/// object that it holds.
/// </summary>
public class StartMission : MonoBehaviour {
	public int ID;
	public int nbMission;
	public bool isSpecialXPMission;
	public MinimapData myMinimapData = new MinimapData();
	public GameObject mission;
	
	void OnTriggerEnter (Collider check) {
		if (Config.Step == 5 && check.gameObject.layer == 8)
			GameObject.Find("Missions").GetComponent<ManageMission>().launchMission(this);
	}
}
