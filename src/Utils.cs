using UnityEngine;

/// <summary>
/// Small helpers shared by the scripts.
/// </summary>
public static class Utils {
	
	/// <summary>
	/// Eases from toward to by speed times the frame's length.
	/// </summary>
	public static Vector3 SmoothVector (Vector3 from, Vector3 to, float speed) {
		return from + (to - from) * Mathf.Min(1f, speed * Time.deltaTime);
	}
	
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
