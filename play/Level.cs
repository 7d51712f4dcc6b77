/*
 * Builds the "game" level out of code-made objects: Register hands Build to Host under Name, and
 * Build creates the camera, the mission spots with their hidden mission objects, AI cars,
 * packages, GUI, ground, water, stars and the player. Make, Box, Art, Spot and Car each create one
 * kind of piece. Mission scripts live on inactive objects until a spot starts them.
 */
using UnityEngine;

/// <summary>
/// Builds the level in code, as the scene would hold it, and registers it under its name so that
/// loading it again builds it again.
/// </summary>
public static class Level {
	/// <summary>
	/// Program loads the level by this same name after Register.
	/// </summary>
	public const string Name = "game";
	
	public static void Register () {
		Host.Register(Name, Build);
	}
	
	static GameObject Make (string name, GameObject parent = null, float x = 0f, float z = 0f) {
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent.transform;
		go.transform.position = new Vector3(x, 0f, z);
		return go;
	}
	
	/// <summary>
	/// Spots, cars, packages and stars get trigger boxes; ground, water and the player get solid
	/// ones.
	/// </summary>
	static Collider Box (GameObject go, float x, float y, float z, bool isTrigger) {
		Collider box = go.AddComponent<Collider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = isTrigger;
		return box;
	}
	
	/// <summary>Blank art, known by its name.</summary>
	static Texture2D Art (string name) {
		return new Texture2D(1, 1) { name = name };
	}
	
	/// <summary>A mission's spot under "Missions", with its inactive "Mission" object, which is returned.</summary>
	static GameObject Spot (GameObject missions, int id, int number, float x, float z) {
		GameObject spot = Make("Spot " + id, missions, x, z);
		Box(spot, 4f, 4f, 4f, true);
		GameObject mission = Make("Mission", spot);
		// Kept inactive so that its mission scripts do nothing until ManageMission.launchMission
		// activates it.
		mission.SetActive(false);
		mission.AddComponent<AudioSource>();
		StartMission start = spot.AddComponent<StartMission>();
		// ID picks the catalogue entry through Utils.MissionGetPosFromId.
		start.ID = id;
		start.nbMission = number;
		start.mission = mission;
		return mission;
	}
	
	/// <summary>An AI vehicle of the mission, driving from (x, z) along the waypoints of the route.</summary>
	static AIMain Car (GameObject mission, float speed, float x, float z, params float[] route) {
		GameObject car = Make("Car", mission, x, z);
		Box(car, 2f, 2f, 4f, true);
		AIMain ai = car.AddComponent<AIMain>();
		ai.Speed = speed;
		// The route is flat x, z pairs, so an odd trailing value is dropped; for example, route
		// (0, 110) gives one waypoint at x 0, z 110.
		ai.waypoints = new Transform[route.Length / 2];
		for (int i = 0; i < ai.waypoints.Length; i++)
			ai.waypoints[i] = Make("Waypoint", mission, route[2 * i], route[2 * i + 1]).transform;
		return ai;
	}
	
	/// <summary>The player last: its Awake looks for the others.</summary>
	static void Build () {
		GameObject camera = Make("Main Camera");
		camera.AddComponent<Write>();
		camera.AddComponent<Fps>();
		camera.AddComponent<ManageQuality>();
		GameObject missions = Make("Missions");
		missions.AddComponent<ManageMission>();
		missions.AddComponent<ManageObject>().pickUpClip = new AudioClip { name = "pickUp" };
		
		// Follow mission: spot at z 20, and its car starts at z 30 and drives to z 110 at speed 8.
		FollowCar follow = Spot(missions, 3, 1, 0f, 20f).AddComponent<FollowCar>();
		follow.DistanceFailed = 50f;
		follow.aiCar = Car(follow.gameObject, 8f, 0f, 30f, 0f, 110f).transform;
		
		GameObject noescape = Spot(missions, 8, 2, -30f, 0f);
		noescape.AddComponent<NoescapeMain>();
		// Three cars at z -5, 0 and 5, each driving from x -40 to x -70 at speed 3.
		for (int z = -5; z <= 5; z += 5)
			Car(noescape, 3f, -40f, z, -70f, z);
		
		GameObject packages = Spot(missions, 9, 3, 30f, 0f);
		packages.AddComponent<FindPackages>();
		// Two packages, at x 40 and 50; FindPackages counts its PackageOne children in Start, so
		// it needs both of them.
		for (int x = 40; x <= 50; x += 10)
		{
			GameObject package = Make("Package", packages, x, 0f);
			Box(package, 2f, 2f, 2f, true);
			package.AddComponent<AudioSource>().clip = new AudioClip { name = "package" };
			package.AddComponent<PackageOne>();
		}
		
		Make("PauseBox").AddComponent<PauseGui>();
		GameObject controls = Make("AllControls");
		Make("RightPad", controls);
		Make("SteerPad", controls);
		Make("ClicButton").AddComponent<AudioSource>();
		Make("IntroCam");
		// Only with the --debug argument.
		if (Config.DEBUG)
			Make("GenerateMap").AddComponent<GenerateMap>();
		
		GameObject ground = Make("Ground");
		ground.layer = 9;
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		// Centred at y -0.5 with height 1, so its top lies at y 0 across 240 by 240.
		Box(ground, 240f, 1f, 240f, false);
		GameObject water = Make("Water");
		water.layer = 4;
		// Water's top is at y 0.05, a 20 by 20 patch centred at z -30.
		water.transform.position = new Vector3(0f, -0.45f, -30f);
		Box(water, 20f, 1f, 20f, false);
		Make("OmbrePlane").AddComponent<Renderer>();
		Make("WatterPlane").AddComponent<ParticleEmitter>();
		
		GameObject gui = Make("GuiControl");
		ManageGUI manageGui = gui.AddComponent<ManageGUI>();
		manageGui.mySkin = new GUISkin();
		manageGui.texBeaconOn = Art("beaconOn");
		manageGui.texBeaconOff = Art("beaconOff");
		gui.AddComponent<AudioSource>();
		// Screen.width is read once here, so the 200 by 200 map button sits at the top right of
		// the screen size at build time.
		gui.AddComponent<GuiButtonRect>().myRect = new Rect(Screen.width - 200f, 0f, 200f, 200f);
		MapGui map = gui.AddComponent<MapGui>();
		map.txtMap = Art("map");
		map.txtPlayer = Art("player");
		map.txtLevel = Art("mission");
		map.txtSpecialLevel = Art("specialMission");
		map.texStarOn = Art("starOn");
		map.texStarOff = Art("starOff");
		map.texSingleStarOn = Art("wonStar");
		map.texSingleStarOff = Art("notWonStar");
		map.txt_iconMissions = Art("iconMissions");
		foreach (float z in new[] { 10f, 480f })
			Box(Make("Star", null, 0f, z), 2f, 2f, 2f, true).gameObject.AddComponent<StarsOne>();
		Make("Canvas");
		
		GameObject player = Make("Player");
		// Layer 8 is what StartMission, StarsOne and AIMain test for in their triggers.
		player.layer = 8;
		Box(player, 2f, 2f, 4f, false);
		player.AddComponent<InputClavier>();
		player.AddComponent<InputTactil>();
		player.AddComponent<PlayerMove>();
		player.AddComponent<MyGame>();
		player.AddComponent<Ombre>();
		GyroManage gyro = player.AddComponent<GyroManage>();
		gyro.gyro1 = Make("Gyrophare", player).AddComponent<Gyrophare>();
		gyro.gyro2 = Make("Gyrophare", player).AddComponent<Gyrophare>();
		GameObject siren = Make("Siren", player);
		// Siren plays through the AudioSource on this same object.
		siren.AddComponent<AudioSource>();
		gyro.audioSiren = siren.AddComponent<Siren>();
	}
}
