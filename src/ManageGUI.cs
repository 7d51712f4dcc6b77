using UnityEngine;

/// <summary>
/// The game's GUI: sets the skin, starts the map, and draws through delegatedGUIFunction, which the
/// GUI parts (the map) join, while Config.showGUI; its own button switches the beacon lights.
/// </summary>
public class ManageGUI : MonoBehaviour {
	public static System.Action delegatedGUIFunction;
	public GUISkin mySkin;
	public Texture texBeaconOn, texBeaconOff;
	
	Texture texBeacon;
	GyroManage gyroManage;
	
	void Start () {
		Config.guiskin = mySkin;
		GetComponent<MapGui>().StartMe();
		gyroManage = GameObject.Find("Player").GetComponent<GyroManage>();
	}
	
	/// <summary>
	/// The beacon button shows texBeaconOff while the lights are off, texBeaconOn while they are on.
	/// </summary>
	public void RefreshBreakTexture (bool lightsOff) {
		texBeacon = lightsOff ? texBeaconOff : texBeaconOn;
	}
	
	void OnGUI () {
		if (!Config.showGUI)
			return;
		GUI.skin = Config.guiskin;
		if (GUI.Button(new Rect(20f, Screen.height - 120f, 100f, 100f), texBeacon))
			RefreshBreakTexture(!gyroManage.SetGyro());
		if (delegatedGUIFunction != null)
			delegatedGUIFunction();
	}
}
