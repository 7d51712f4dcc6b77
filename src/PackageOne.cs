/*
 * A package collected on first trigger contact with a layer-8 collider while Config.Step is 1; it
 * notifies FindPackages, plays sounds and effects, then deactivates.
 */
using UnityEngine;

public class PackageOne : MonoBehaviour {
	public bool isCollected = false;	
	Rigidbody thisRigidbody;
	Transform thisTransform;
	
	Param2Point myParam2Point;
	
	FindPackages myMission;
	
	void Awake() {
		myMission = GameObject.Find("Mission").GetComponent<FindPackages>();
		
		thisRigidbody = rigidbody;
		thisTransform = transform;
		
		myParam2Point = new Param2Point();
	}
	
	void FixedUpdate () {
		if (Config.Step != 1 || isCollected)
			return;
	
	}
	
	void OnTriggerEnter (Collider check){
		if (Config.Step != 1)
			return;	
		
		if(check.gameObject.layer == 8 && !isCollected)  // PLayer
		{
			isCollected = true;
			GameObject.Find("ClicButton").audio.Play();
			// PlayClipAtPoint keeps the sound playing after this object is deactivated two lines
			// later.
			AudioSource.PlayClipAtPoint(audio.clip, transform.position);
			myMission.OneMore();
			gameObject.SetActive(false);
			for (int i=0;i<6;i++)
				ManageObject.playClip(transform.position + new Vector3(Random.Range(-1, 2), Random.Range(-1,2),Random.Range(-1,2)) + Vector3.up);		
		}
	}
}
