/*
 * A plain data record for one mission: its type, star thresholds, generic option values, intro
 * camera names and display strings, with no behaviour.
 */
using UnityEngine;

public class OneMission {
	public int Id = 1;
	public int Type;
	public string strType = "";
	
	public bool HasSB;
	public int TypeSB;
	
	public float star3, star2;

	public float opt1, opt2, opt3;
	
	public string starmsg = "";
	public string starunite = "";
	public string starsigne3 = "<=";
	public string starsigne2 = "<=";
	
	public string introCam1 = "", introCam2 = "",introCam3 = "";
	

	public bool isGyrophare = false;
	
	public string line1 = "";
	public string line2 = "";
}
