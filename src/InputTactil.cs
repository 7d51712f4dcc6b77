using UnityEngine;

/// <summary>
/// Touch input: a touch drives forward and steers by how far left or right of the screen's centre it is.
/// </summary>
public class InputTactil : MonoBehaviour {
	float accel, steer;
	
	public void StartMe () {
		accel = 0f;
		steer = 0f;
	}
	
	public void UpdateMe (PlayerMove playerMove) {
		if (Input.GetMouseButton(0))
		{
			accel = 1f;
			steer = Mathf.Lerp(-1f, 1f, Input.mousePosition.x / Screen.width);
		}
		else
		{
			accel = 0f;
			steer = 0f;
		}
		playerMove.Drive(accel, steer);
	}
}
