/*
 * Runs a follow mission. While Config.Step is 1, it measures the flat (x, z) gap between the
 * player and a target car each frame and publishes a score to Config. The mission fails on too
 * large a gap or on a hit reported through CollisionAi. Once the target's AIMain reports it has
 * finished, a delayed missionOK grades the run into stars and calls ManageMission.WinMission.
 */
using UnityEngine;

public class FollowCar : MonoBehaviour {

	
	public float DistanceFailed = 2;
	
    
	private Transform myCar;
	public Transform aiCar; 
	private AIMain aimainCar;
	private float distance = 1000;
	private float maxDistance;

	private Write myWrite;

	
	private Vector2 v2MyCar;
	private Vector2 v2AiCar;
	
	/// <summary>
	/// Set once the target finishes. It stops missionOK from being scheduled twice and makes
	/// CollisionAi ignore later hits.
	/// </summary>
	private bool onceFinish;
	public float waitBegin = 0;
	private float countBegin;
	
	
	private string Msg1="Folllow the target!";
    private string Msg2="Tail the target vehicle! Don't hit it!";
    private string Msg3="Tail the car! Not too close, not too far";
    private string Msg4="Follow the truck, don't hit it!";
    private ManageMission manageMission;
    private bool hitTruck;
    public static int boxCount=0;
    public bool allBoxes=true;
	
	void Start () {
		onceFinish=false;

		Config.levelTime="0";
		Config.currentScore=-1;
		distance = 1000;
		maxDistance =0;
		
		aimainCar=(AIMain)aiCar.GetComponent( typeof(AIMain) ) ; 
		myWrite = (Write)GameObject.Find("Main Camera").GetComponent( typeof(Write) );
		myWrite.changeTextNotFin();
		myCar = GameObject.Find("Player").transform;

        manageMission=GameObject.Find("Missions").GetComponent<ManageMission>();

        v2MyCar = Vector2.zero;
		v2AiCar = Vector2.zero;

        // opt3 picks the opening message: 1, 2 and 3 choose Msg2, Msg3 and Msg4, and any other
        // value keeps Msg1.
        if (Config.currentMISSION.opt3==1)
        {
            Msg1 = Msg2;
        }
        if (Config.currentMISSION.opt3 == 2)
        {
            Msg1 = Msg3;
        }
        if (Config.currentMISSION.opt3 == 3)
        {
            Msg1 = Msg4;
        }
		myWrite.ecrireTopLeft(Msg1,0,true);
        boxCount = 0;
	}

	void Update () {
		// Optional start delay. Time accrues only while Step is 1, and once it passes waitBegin it
		// is clamped to exactly waitBegin, so this block is skipped on every later frame.
		if (waitBegin!=0 && countBegin != waitBegin && Config.Step==1){
			countBegin += Time.deltaTime;
			if (countBegin>waitBegin){
				countBegin=waitBegin;
			}else{
				return;
			}
		}

		if (Config.Step!=1){
			return;
		}

		v2MyCar.x = myCar.position.x;
		v2MyCar.y = myCar.position.z;
		v2AiCar.x = aiCar.position.x;
		v2AiCar.y = aiCar.position.z;
		// The gap is floored before scaling. For example, 4.9 units apart gives 4 / 1.5 ≈ 2.67,
		// which fails against the default DistanceFailed of 2, while 3.9 apart gives exactly 2.
		distance = Mathf.Floor(Vector2.Distance(v2MyCar,v2AiCar)) / 1.5f;

		if (distance > DistanceFailed){
			missionFailed("You have been outrun...");
			return;
		}
		
		
		// The failure check runs first, so a frame with too large a gap is lost even if the target
		// has just finished.
		if ( aimainCar.aiMainFinished && !onceFinish){
			Debug.Log("aiMainFinished = true");
			onceFinish=true;
			Invoke("missionOK",0.8f);
			return;
		}
		if (distance>maxDistance){
			maxDistance = distance;
		}

        if (Config.currentMISSION!=null && Config.currentMISSION.opt3==3)
        {
            Config.currentScore = boxCount;
            Config.levelTime = boxCount.ToString();
        }
        else
        {
		    Config.currentScore = maxDistance;
		    Config.levelTime = distance.ToString("F1");
        }
	}
	
	private void missionFailed(string msg){
		myWrite.hasFailedExplication = true;
		myWrite.failedExplication = msg;

        manageMission.LostMission();
    }

    public void UpdateBoxCount(int inValue)
    {
        if (inValue<2)
            allBoxes=false;
        else
            allBoxes=true;
        boxCount=inValue;
    }
	
	private void missionOK(){
		// This runs 0.8 s after being invoked, so the step is checked again; if it is no longer 1,
		// no stars or win are recorded.
		if (Config.Step!=1){
			return;
		}

        if (Config.currentMISSION.opt3 == 3)
        {
            // Box missions are rated by exact match: a count equal to opt2 earns 3 stars, one
            // equal to opt1 earns 2, and anything else earns 1.
            if (boxCount == Config.currentMISSION.opt2)//3
                Config.winNbStar = 3;
            else if (boxCount == Config.currentMISSION.opt1)//2
                Config.winNbStar = 2;
            else
                Config.winNbStar = 1;
            Config.levelTime = Config.currentScore.ToString();
            myWrite.changeTextFin();
        }
        else
        {
            // A lower largest gap is better here. With star3 30 and star2 45, a largest gap of 40
            // earns 2 stars and one of 50 earns 1.
            if (maxDistance <= Config.currentMISSION.star3)
            {
                Config.winNbStar = 3;
            }
            else if (maxDistance <= Config.currentMISSION.star2)
            {
                Config.winNbStar = 2;
            }
            else
            {
                Config.winNbStar = 1;
            }
            
		    Config.levelTime=maxDistance.ToString("F1");
            myWrite.changeTextFin();
        }
        manageMission.WinMission();
	}

	public void CollisionAi (){
        if (onceFinish)
            return;

        aimainCar.PlayerHitAI();
        audio.Play();
        missionFailed("You have hit the target...");
	}
	
}
