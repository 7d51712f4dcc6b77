using UnityEngine;

/// <summary>
/// The game's GUI: sets the skin, starts the map, and draws through delegatedGUIFunction, which the
/// GUI parts (the map) join, while Config.showGUI.
/// </summary>
public class ManageGUI : MonoBehaviour {
	public static System.Action delegatedGUIFunction;
	public GUISkin mySkin;
	
	void Start () {
		Config.guiskin = mySkin;
		GetComponent<MapGui>().StartMe();
	}
	
	void OnGUI () {
		if (!Config.showGUI)
			return;
		GUI.skin = Config.guiskin;
		if (delegatedGUIFunction != null)
			delegatedGUIFunction();
	}
}
