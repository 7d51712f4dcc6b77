/*
 * Rebuilds the shared Config.AllMissions list as a fixed table of 25 OneMission entries with Ids 1
 * to 25. Each entry sets a type from Config.KindOfMission, two star thresholds with their label,
 * unit and sign strings, opt parameters, and the lines shown on the mission intro. Entries are
 * appended in Id order, so after a call the mission with Id n sits at index n - 1. Fields an entry
 * does not set keep whatever a new OneMission starts with.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public static class InitMissions{


public static void setAllMissions(){

    // An existing list is emptied in place rather than replaced. Repeated calls therefore never
    // duplicate entries, and code holding the same list object sees the new table.
    if (Config.AllMissions!=null)
    {
        if (Config.AllMissions.Count>0)
        {
            Config.AllMissions.Clear();
        }
    }
    else
    {
        Config.AllMissions = new List<OneMission>();
    }

    // oneM is reassigned to a fresh object before each entry, so entries already added are not
    // changed by the assignments that follow.
    OneMission oneM = new OneMission();
    oneM.Id=1;
    oneM.Type=(int)Config.KindOfMission.M_Timer;
    oneM.HasSB=false;
    oneM.TypeSB=0;
    // The timer entries, Ids 1, 17 and 19, set only star2 and leave star3 unset.
    oneM.star2=45;
    oneM.starmsg="Time";
    oneM.starunite="sec";
    oneM.opt1=0;
    oneM.line1="First Mission";
    oneM.line2="Get to the building site.";
    oneM.introCam1="Day 1 : First Mission";
    oneM.introCam2="- Get there quickly.";
    oneM.introCam3="- Avoid hitting cones.";

    Config.AllMissions.Add(oneM);

    oneM = new OneMission();
    oneM.Id=2;
    oneM.Type = (int)Config.KindOfMission.T_Classic;
    oneM.HasSB=false;
    oneM.TypeSB=0;
    
    oneM.starmsg = "Delivery:";
    oneM.starunite = "Boxes";
    oneM.starsigne2 = string.Empty;
    oneM.starsigne3 = string.Empty;
    oneM.opt1 = 0;
    oneM.star2 = 1f;
    // Unlike the timer entries, star3 is larger than star2 here, 2 against 1, both with empty sign
    // strings.
    oneM.star3 = 2f; 
    oneM.opt2 = 1;
    
    oneM.opt3 = 2;
    oneM.line1="Delivery";
    oneM.line2="Deliver the boxes";
    oneM.introCam1="- Follow the markers";
    oneM.introCam2="- Drive safely";
    oneM.introCam3="- Deliver the boxes";
    
    Config.AllMissions.Add(oneM);


	oneM = new OneMission();
	oneM.Id=3;
	
	// When FollowCar runs a mission whose opt3 is not 3, it grades the largest gap: at most star3
	// (30) earns 3 stars, at most star2 (45) earns 2, and above that earns 1. With these values, a
	// largest gap of 40 earns 2 stars.
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=30;
	oneM.star2=45;
	oneM.starmsg = "Max Distance";
	oneM.starunite = "m";
	
	oneM.line1="Ground support.\t";
	oneM.line2="Follow the chopper.";
    oneM.introCam1 = "- Follow the chopper";
    oneM.introCam2 = "- Get to the next site";
	oneM.introCam3="- Don't fall behind";

    oneM.opt1 = 30;
    oneM.opt2 = 45;

	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=4;
	oneM.Type=(int)Config.KindOfMission.R_Ram;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=2;
	oneM.star2=1;
	oneM.starmsg="Stars collected";
	oneM.starunite="";
	oneM.starsigne2="=";
	oneM.starsigne3="=";
	
	oneM.line1 = "Stop the thief!";
	oneM.line2 = "Ram the thief's truck!";
    oneM.introCam1 = "- Catch the rival truck";
    oneM.introCam2 = "- Ram them off the road";
    oneM.introCam3 = "- Recover the cargo";
    oneM.opt1 = 1;

	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=5;
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.starmsg="Max Distance";
	
	
	oneM.star2=1;
	oneM.star3=2; 
	
	oneM.starmsg="Cargo Delivered";
	oneM.starsigne2="=";
	oneM.starsigne3="=";
	oneM.starunite="";
	
	oneM.line1="Keep up!";
	oneM.line2="Follow & Deliver";
    oneM.introCam1 = "- Follow the boss";
    oneM.introCam2 = "- Don't fall behind";
    oneM.introCam3 = "- Don't lose the cargo";

    oneM.opt1 = 1;
    oneM.opt2 = 2;
    // An opt3 of 3 switches FollowCar to box grading and the "Follow the truck" message. With opt1
    // 1 and opt2 2, delivering 2 boxes earns 3 stars, 1 box earns 2, and any other count earns 1.
    oneM.opt3 = 3;
    oneM.isGyrophare = false;

	Config.AllMissions.Add(oneM);
	
	oneM = new OneMission();
	oneM.Id=6;
	oneM.Type = (int)Config.KindOfMission.B_Racing;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	// Racing entries set star3 to 1 and star2 to 2, the reverse order of the ram and scavenge
	// entries, both under "=" signs.
	oneM.star3=1;
	oneM.star2=2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "=";
	oneM.starmsg = "Position";
	oneM.starunite = "";
    oneM.opt1 = 1;
    oneM.opt2 = 4;
	oneM.line1 = "Street Racing";
	oneM.line2 = "Get to the end.";
    oneM.introCam1 = "- You found a race";
    oneM.introCam2 = "- Can you beat them?";
    oneM.introCam3 = "- Try to win!";
	
	Config.AllMissions.Add(oneM);
	
	oneM = new OneMission();
	oneM.Id=7;
	oneM.Type = (int)Config.KindOfMission.C_Touch;
	
	// Crash-count entries pair star3 0 under "=" with star2 2 under "<=", so the two thresholds
	// carry different sign strings.
	oneM.star3=0;
	oneM.star2=2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "<=";
    oneM.starmsg = "Crashes";
    oneM.starunite = string.Empty; 
    oneM.opt1 = 0;
    oneM.opt2 = 3;
	oneM.line1 = "Find the race start";
	oneM.line2 = "Dodge the cars";
    
    oneM.introCam1 = "- Get to the next mission";
    oneM.introCam2 = "- Avoid the racers";
    oneM.introCam3 = "- Don't fall!";
    oneM.isGyrophare = false;
	
	Config.AllMissions.Add(oneM);
	
	oneM = new OneMission();

	oneM.Id=8;
	oneM.Type=(int)Config.KindOfMission.K_Kamikaze;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	
	// Kamikaze entries set star3 3 above star2 2, both under "=", and also set opt3 to 1.
	oneM.star3 = 3;
	oneM.star2 = 2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "=";
	oneM.starmsg = "Crashed";
	oneM.starunite = "";
    oneM.opt1 = 0;
    oneM.opt2=3;
    oneM.opt3 = 1;
	oneM.line1 = "Rival Revenge";
	oneM.line2 = "Beat your rivals";
	
    oneM.introCam1 = "- Rivals are escaping!";
    oneM.introCam2 = "- Ram them off the road!";
    oneM.introCam3 = "- Don't fall behind";
    oneM.isGyrophare = false;

	Config.AllMissions.Add(oneM);
	
	
	

	oneM = new OneMission();
	oneM.Id=9;
	oneM.Type = (int)Config.KindOfMission.A_Scavenge;
	oneM.HasSB=false;
	oneM.TypeSB=0;
		
	// Scavenge entries use the same thresholds and signs as the ram entries: star3 2, star2 1,
	// both "=".
	oneM.star3 = 2;
	oneM.star2 = 1;
	oneM.starmsg = "Stars collected";
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "=";
	oneM.starunite = string.Empty;
	
	
	oneM.line1 = "Missing Tools!";
	oneM.line2 = "Find the foreman's spanner.";
    oneM.introCam1 = "- Follow the course";
    oneM.introCam2 = "- Find the tools";
    oneM.introCam3 = "- Try not to fall!";
	oneM.opt1 = 0;

	Config.AllMissions.Add(oneM);
	
	//Chopper Follow
	oneM = new OneMission();
	// Id 10 repeats the follow setup of Id 3, with thresholds 30 and 45 and opt1 30, opt2 45; only
	// the text differs.
	oneM.Id=10;
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3 = 30;
	oneM.star2 = 45;
	oneM.starmsg="Max Distance";
	oneM.starunite="m";
	
	oneM.line1= "Ground support.";
	oneM.line2= "Follow the chopper.";

    oneM.introCam1 = "- Follow the chopper";
    oneM.introCam2 = "- Get to the next site";
    oneM.introCam3 = "- Try to keep up!";

    oneM.opt1 = 30;
    oneM.opt2 = 45;
	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=11;
	
	
	oneM.Type = (int)Config.KindOfMission.B_Racing;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=1;
	oneM.star2=2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "=";
	oneM.starmsg="Position" ;
	oneM.starunite = "" ;
    oneM.opt1 = 1;
    oneM.opt2 = 4;
	oneM.line1="Street Racing";
	
	oneM.line2="Get to the end.";
    oneM.introCam1 = "- Get to the end.";
    oneM.introCam2 = "- Beat the other racers.";
    oneM.introCam3 = "- Get to the next site!";

	
	Config.AllMissions.Add(oneM);
	
	//destruction
	oneM = new OneMission();
	oneM.Id=12;
	// Destruction entries are the only ones with a ">=" sign, on star2 7, while star3 9 uses "=".
	oneM.Type=(int)Config.KindOfMission.D_Destruction;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=9;
	oneM.star2=7;
	oneM.starmsg = "Objects destroyed";
	oneM.starunite = "" ;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = ">=";
	
	oneM.line1 = "Revenge Destruction";
	oneM.line2 = "Smash into everything!";
    oneM.introCam1 = "- Hit every object";
    oneM.introCam2 = "- Clear the road";
    oneM.introCam3 = "- Enjoy sweet revenge!";
	oneM.opt1 = 12;

	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=13;
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	// Ids 13 and 16 reuse the same distance thresholds and opt values as Id 3.
	oneM.star3=30;
	oneM.star2=45;
	oneM.starmsg="Max Distance";
	oneM.starunite="m" ;
	
	oneM.line1 ="Confused Pilot";
	oneM.line2 ="Keep an eye on the pilot.";

    oneM.introCam1 = "- Provide ground support";
    oneM.introCam2 = "- Follow the chopper";
    oneM.introCam3 = "- Don't fall behind";

    oneM.opt1 = 30;
    oneM.opt2 = 45;
	
	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	
	oneM.Id=14;
	oneM.Type=(int)Config.KindOfMission.K_Kamikaze;
	
	
	oneM.HasSB=false;
	// Id 14 copies the thresholds, signs and opt values of Id 8; only its text lines differ.
	oneM.TypeSB=0;
	
	oneM.star3=3;
	oneM.star2=2;
	oneM.starsigne3="=";
	oneM.starsigne2="=";
	oneM.starmsg="Crashed";
	oneM.starunite="";
	oneM.opt1 = 0;
	oneM.opt2 = 3;
    oneM.opt3 = 1;
	oneM.line1="Rival Faceoff";
	
	oneM.line2="Run Rivals off the Road";
	
	oneM.introCam1="- Rivals are escaping";
    oneM.introCam2 = "- Ram them off the road!";
    oneM.introCam3 = "- Don't fall behind";
    oneM.isGyrophare = false;

	Config.AllMissions.Add(oneM);

	
	
	oneM = new OneMission();
	oneM.Id=15;
	oneM.Type=(int)Config.KindOfMission.C_Touch;

	// Ids 15 and 22 copy the crash-count thresholds, signs and opt values of Id 7.
	oneM.star3=0;
	oneM.star2=2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "<=";
	oneM.starmsg="Crashes";
	oneM.starunite="" ;
	oneM.opt1 = 0;
	oneM.opt2 = 3;
	oneM.line1="Tunnel Blockage";
	
	oneM.line2="Dodge the cars";

    oneM.introCam1 = "- Get through the tunnel";
    oneM.introCam2 = "- Avoid the racers";
    oneM.introCam3 = "- Reach the end";
    oneM.isGyrophare = false;
    
	Config.AllMissions.Add(oneM);

	
	oneM = new OneMission();
	oneM.Id=16;
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=30;
	oneM.star2=45;
	oneM.starmsg="Max Distance";
	oneM.starunite="m" ;
	oneM.line1="Pilot is Lost";
	oneM.line2="Follow the chopper.";

    oneM.introCam1 = "- Follow the chopper";
    oneM.introCam2 = "- Make sure it arrives";
    oneM.introCam3 = "- Don't fall behind";

    oneM.opt1 = 30;
    oneM.opt2 = 45;
	
	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=17;
	// Id 17 is set up like Id 1: a timer entry with only star2 45 and opt1 0.
	oneM.Type=(int)Config.KindOfMission.M_Timer;
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	
	
	oneM.star2=45;
	oneM.starmsg="Time";
	oneM.starunite="sec" ;
	oneM.opt1 = 0;
	oneM.line1="Little Challenge";
	oneM.line2="Follow the course";
	
	oneM.introCam1="- Get around the course";
    oneM.introCam2 = "- Avoid cones";
    oneM.introCam3 = "- Reach the finish";

	Config.AllMissions.Add(oneM);

	oneM = new OneMission();
	oneM.Id=18;
	oneM.Type=(int)Config.KindOfMission.B_Racing;
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=1;
	oneM.star2=2;
	oneM.starsigne3 = "=";
	oneM.starsigne2 = "=";
	oneM.starmsg="Position" ;
	oneM.starunite="";
    oneM.opt1 = 1;
    oneM.opt2 = 4;
	oneM.line1="Street Racing";
	
	oneM.line2="Get to the end.";
	
	oneM.introCam1="- Get to the end.";
    oneM.introCam2 = "- Beat the other racers.";
    oneM.introCam3 = "- Try to win!.";

	Config.AllMissions.Add(oneM);
	
	
	
	oneM = new OneMission();
	oneM.Id=19;
	// Id 19 is a timer entry that labels its threshold "Boxes: ", with star2 2 under "=" and opt1,
	// opt2 and opt3 set to 1, 1 and 2.
	oneM.Type = (int)Config.KindOfMission.M_Timer;


	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	
	oneM.star2 = 2;
	oneM.starsigne2="=";
	oneM.starmsg = "Boxes: ";
	oneM.starunite = string.Empty;
    
    oneM.opt1=1;
    oneM.opt2 = 1;
	oneM.opt3 = 2;
	oneM.line1="Speedy Delivery #2";
	oneM.line2="Try to stay on the road!";
    oneM.introCam1 = "- Fast Truck";
    oneM.introCam2 = "- 240km/h";
    oneM.introCam3 = "- Deliver the boxes";
	
	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	oneM.Id=20;
	// Id 20 copies the box-graded follow setup of Id 5, opt3 3 included, so FollowCar grades it
	// the same way.
	oneM.Type=(int)Config.KindOfMission.F_Follow;
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.starmsg="Max Distance";
	
	
	oneM.star2=1;
	oneM.star3=2; 
	
	oneM.starmsg="Cargo Delivered";
	oneM.starsigne2="=";
	oneM.starsigne3="=";
	oneM.starunite="";
	
	oneM.line1="Final Delivery";
	oneM.line2="Follow the boss";

    oneM.introCam1 = "- Follow the truck";
    oneM.introCam2 = "- Don't hit it";
    oneM.introCam3 = "- Deliver the boxes";

    oneM.opt1 = 1;
    oneM.opt2 = 2;
    oneM.opt3 = 3;
    oneM.isGyrophare = false;
	
	Config.AllMissions.Add(oneM);
	
	
	//destruction
	oneM = new OneMission();
	
	
	oneM.Id=21;
	oneM.Type=(int)Config.KindOfMission.D_Destruction;
	
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	oneM.star3=9;
	oneM.star2=7;
	// Id 21 shares the destruction thresholds and signs of Id 12 but sets opt1 to 9 instead of 12.
	oneM.opt1=9;
	
	oneM.starmsg="Objects destroyed";
	oneM.starunite="";
	oneM.starsigne3="=";
	oneM.starsigne2=">=";
	
	oneM.line1="Special XP #1";
	
	oneM.line2="Smash into everything!";

    oneM.introCam1 = "- Hit every object";
    oneM.introCam2 = "- Clear the road";
    oneM.introCam3 = "- Enjoy sweet revenge!";
	
	Config.AllMissions.Add(oneM);
	
	
	
	oneM = new OneMission();
	oneM.Id=22;
	oneM.Type=(int)Config.KindOfMission.C_Touch;

	oneM.star3=0;
	oneM.star2=2;
	oneM.starsigne3="=";
	oneM.starsigne2="<=";
	oneM.starmsg="Crashes";
	oneM.starunite="";
	oneM.opt1=0;
	oneM.opt2=3;
	oneM.line1="Special XP #2";
	
	oneM.line2="Dodge the cars";

    oneM.introCam1 = "- Get to the start!";
    oneM.introCam2 = "- Avoid the racers";
    oneM.introCam3 = "- Stay on course";
    oneM.isGyrophare = false;
	Config.AllMissions.Add(oneM);
	
	
	// Id 23 repeats the ram setup of Id 4, and Id 24 below repeats the scavenge setup of Id 9,
	// except that Id 24 sets opt1 to 1 instead of 0.
	oneM=new OneMission();
	oneM.Id=23;
	
	
	oneM.Type=(int)Config.KindOfMission.R_Ram;
	
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	
	oneM.star3=2;
	oneM.star2=1;
	oneM.starmsg="Stars collected";
	oneM.starunite="";
	oneM.starsigne2="=";
	oneM.starsigne3="=";
	oneM.line1="Special XP #3";
	
	oneM.line2="Ram the Rival";

    oneM.introCam1 = "- Ram the rival";
    oneM.introCam2 = "- Recover the cargo";
    oneM.introCam3 = "- Don't lose them!";
    oneM.opt1 = 1;
	Config.AllMissions.Add(oneM);
	
	
	oneM = new OneMission();
	
	
	oneM.Id=24;
	oneM.Type=(int)Config.KindOfMission.A_Scavenge;
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	oneM.star3=2;
	oneM.star2=1;
	oneM.starmsg="Stars collected";
	oneM.starsigne3="=";
	oneM.starsigne2="=";
	oneM.starunite="";
	
	oneM.line1="Special XP #4";
	
	oneM.line2="Scavenger Hunt";
	
	oneM.introCam1="- Get the stars";
    oneM.introCam2 = "- Finish the course";
    oneM.introCam3 = "- Don't fall!";
    oneM.opt1 = 1;

	Config.AllMissions.Add(oneM);
	
	
	oneM=new OneMission();
	oneM.Id=25;
	// Id 25 is the last entry and the fourth racing entry, alongside Ids 6, 11 and 18, all with
	// opt1 1 and opt2 4.
	oneM.Type=(int)Config.KindOfMission.B_Racing;
	
	oneM.HasSB=false;
	oneM.TypeSB=0;
	
	
	oneM.star3=1;
	oneM.star2=2;
	oneM.starsigne3="=";
	oneM.starsigne2="=";
	oneM.starmsg = "Position";
	oneM.starunite = string.Empty;
    oneM.opt1=1;
    oneM.opt2 = 4;
	oneM.line1="Street Racing";
	
	oneM.line2="Get to the end.";

    oneM.introCam1 = "- Get to the end.";
    oneM.introCam2 = "- Beat the other racers.";
    oneM.introCam3 = "- Don't fall behind!";
	
	Config.AllMissions.Add(oneM);

}
}
