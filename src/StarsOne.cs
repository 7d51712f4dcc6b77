using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A collectible star: available until the player drives through it; allStars lists the stars of
/// the level for the map.
/// </summary>
public class StarsOne : MonoBehaviour {
	public static List<StarsOne> allStars = new List<StarsOne>();
	public bool Available = true;
	public MinimapData myMinimapData = new MinimapData();
	
	void Awake () {
		allStars.Add(this);
	}
	
	void OnDestroy () {
		allStars.Remove(this);
	}
	
	void OnTriggerEnter (Collider check) {
		if (check.gameObject.layer == 8)
			Available = false;
	}
}
