/*
 * On a button press, marks every StartMission under the "Missions" object as a red cross on a
 * transparent 512×512 texture. It then writes the texture as Minimap.png one folder above the data
 * path.
 */
using UnityEngine;
using System.IO;

public class GenerateMap : MonoBehaviour {

	private StartMission[] allLevelPositions;
	private float ratioMap2D3D;
	private Texture2D myMiniMap;
	private int sizePNG=512;

	// Use this for initialization
	void Awake () {
		allLevelPositions = GameObject.Find("Missions").GetComponentsInChildren<StartMission>();
		// World x and z map to pixels at 512/3000 per unit around the centre. For example, x = 0
		// gives pixel 256 and x = -1500 gives pixel 0.
		ratioMap2D3D = sizePNG/3000.0f;
		
		myMiniMap = new Texture2D(sizePNG, sizePNG,TextureFormat.ARGB32,false);
		for (int x = 0; x<sizePNG; x++){
			for (int y = 0; y<sizePNG; y++){
				myMiniMap.SetPixel(x,y,Color.clear);
			}
		}
	}
	
	void OnGUI(){
		if ( GUI.Button( new Rect(0f,0f,100f,50f), "Generate Map") ){
			foreach (StartMission missionP in allLevelPositions){
				DrawCross(ProjectionMap(missionP.transform.position.x),ProjectionMap(missionP.transform.position.z));
			}
			myMiniMap.Apply();
			
			//Save to disk
			File.WriteAllBytes( Application.dataPath+"/../Minimap.png" , myMiniMap.EncodeToPNG() );
		}
	}
	
	int ProjectionMap(float v){
		return Mathf.RoundToInt(v*ratioMap2D3D + (sizePNG/2));
	}
	
	/// <summary>
	/// Arms of the cross are skipped at the texture edges; the centre pixel is always written as
	/// given.
	/// </summary>
	void DrawCross(int x,int y){
		myMiniMap.SetPixel(x,y,Color.red);
		
		if (x>0)
			myMiniMap.SetPixel(x-1,y,Color.red);
		if (x<(sizePNG-1))
			myMiniMap.SetPixel(x+1,y,Color.red);
		if (y>0)
			myMiniMap.SetPixel(x,y-1,Color.red);
		if (y<(sizePNG-1))
			myMiniMap.SetPixel(x,y+1,Color.red);
	}
}
