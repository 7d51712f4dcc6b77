using UnityEngine;

/// <summary>
/// A beacon light on the vehicle.
/// </summary>
public class Gyrophare : MonoBehaviour {
	
	public void SetActive (bool onoff) {
		gameObject.SetActive(onoff);
	}
}
