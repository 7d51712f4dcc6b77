using UnityEngine;

/// <summary>
/// Desktop input: the arrow keys drive (up and down) and steer (left and right).
/// </summary>
public class InputClavier : MonoBehaviour {
	float accel, steer;
	
	public void StartMe () {
		accel = 0f;
		steer = 0f;
	}
	
	public void UpdateMe (PlayerMove playerMove) {
		accel = (Input.GetKey(KeyCode.UpArrow) ? 1f : 0f) - (Input.GetKey(KeyCode.DownArrow) ? 1f : 0f);
		steer = (Input.GetKey(KeyCode.RightArrow) ? 1f : 0f) - (Input.GetKey(KeyCode.LeftArrow) ? 1f : 0f);
		playerMove.Drive(accel, steer);
	}
}
