using UnityEngine;

/// <summary>
/// Plays the shared pick-up sound of collected objects.
/// </summary>
public class ManageObject : MonoBehaviour {
	public AudioClip pickUpClip;
	static ManageObject instance;
	
	void Awake () {
		instance = this;
	}
	
	public static void playClip (Vector3 position) {
		AudioSource.PlayClipAtPoint(instance.pickUpClip, position);
	}
}
