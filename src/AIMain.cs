using UnityEngine;

/// <summary>
/// A mission's AI vehicle: drives along its waypoints while the mission runs and is finished at
/// the last one; the player touching it goes to the running mission's script.
/// </summary>
public class AIMain : MonoBehaviour {
	public Transform[] waypoints;
	public float Speed = 8f;
	public bool aiMainFinished;
	
	int nextWaypoint;
	bool stopped;
	
	void Update () {
		if (Config.Step != 1 || stopped || aiMainFinished)
			return;
		Vector3 gap = waypoints[nextWaypoint].position - transform.position;
		float move = Speed * Time.deltaTime;
		if (gap.magnitude > move)
		{
			transform.position = transform.position + gap / gap.magnitude * move;
			return;
		}
		transform.position = waypoints[nextWaypoint].position;
		nextWaypoint++;
		if (nextWaypoint < waypoints.Length)
			return;
		aiMainFinished = true;
		NoescapeMain noescape = GameObject.Find("Mission").GetComponent<NoescapeMain>();
		if (noescape)
			noescape.finishOK();
	}
	
	public void PlayerHitAI () {
		stopped = true;
	}
	
	void OnTriggerEnter (Collider check) {
		if (Config.Step != 1 || check.gameObject.layer != 8 || stopped || aiMainFinished)
			return;
		GameObject mission = GameObject.Find("Mission");
		FollowCar follow = mission.GetComponent<FollowCar>();
		if (follow)
			follow.CollisionAi();
		else
		{
			PlayerHitAI();
			mission.GetComponent<NoescapeMain>().isOUT(true);
		}
	}
}
