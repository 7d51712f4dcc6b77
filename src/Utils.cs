using UnityEngine;

/// <summary>
/// Small helpers shared by the scripts.
/// </summary>
public static class Utils {
	
	/// <summary>
	/// The position in Config.AllMissions of the mission with that Id, or -1.
	/// </summary>
	public static int MissionGetPosFromId (int id) {
		for (int i = 0; i < Config.AllMissions.Count; i++)
			if (Config.AllMissions[i].Id == id)
				return i;
		return -1;
	}
}
