using UnityEngine;

/// <summary>
/// Builds the level in code, as the scene would hold it, and registers it under its name so that
/// loading it again builds it again.
/// </summary>
public static class Level {
	public const string Name = "game";
	
	public static void Register () {
		Host.Register(Name, Build);
	}
	
	static GameObject Make (string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}
	
	static Collider Box (GameObject go, float x, float y, float z, bool isTrigger) {
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = isTrigger;
		return box;
	}
	
	/// <summary>The player last: its Awake looks for the others.</summary>
	static void Build () {
		Make("Main Camera");
		Make("Missions").AddComponent<ManageMission>();
		Make("PauseBox").AddComponent<PauseGui>();
		GameObject controls = Make("AllControls");
		Make("RightPad", controls);
		Make("SteerPad", controls);
		Make("ClicButton").AddComponent<AudioSource>();
		Make("IntroCam");
		Make("Canvas");
		
		GameObject player = Make("Player");
		player.layer = 8;
		Box(player, 2f, 2f, 4f, false);
		player.AddComponent<InputClavier>();
		player.AddComponent<InputTactil>();
		player.AddComponent<PlayerMove>();
		player.AddComponent<MyGame>();
	}
}
