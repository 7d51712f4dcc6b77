using UnityEngine;

/// <summary>
/// Moves and turns the player's vehicle from what the input hands it, only in free drive (Step 5)
/// or during a mission (Step 1).
/// </summary>
public class PlayerMove : MonoBehaviour {
	public float Speed = 10f, TurnSpeed = 90f;
	Transform thisTransform;
	
	public void StartMe () {
		thisTransform = transform;
	}
	
	public void Drive (float accel, float steer) {
		if (Config.Step != 1 && Config.Step != 5)
			return;
		thisTransform.Rotate(0f, steer * TurnSpeed * Time.deltaTime, 0f, Space.Self);
		thisTransform.position = thisTransform.position + thisTransform.forward * (accel * Speed * Time.deltaTime);
	}
}
