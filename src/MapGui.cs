/*
 * Draws a square map in the top-right corner through an IMGUI callback registered with ManageGUI.
 * In the mini view it shows a zoomed window of the map texture centred on the player, plus cached
 * markers. In the whole view it shows the full map with mission icons, their earned stars,
 * available collectible stars and the player arrow. StartMe must run first: it finds the player,
 * the mission objects and the button rect, derives every size from that rect's width and sets the
 * mini state. Each Update recomputes marker rectangles and animates the width after wholemapShow
 * or wholemapHide switches the step.
 */
using UnityEngine;

public class MapGui : MonoBehaviour {
	/// <summary>
	/// Speed is the animation rate per second: timeStep reaches 1 after 1/Speed seconds, which is
	/// 0.1 s at the default 10. ZoomMiniMap is the fraction of the map texture shown in the mini
	/// view.
	/// </summary>
	public float Speed = 10f, ZoomMiniMap = 0.3f;
	public bool isActive = true;
	/// <summary>
	/// Pixel margin beyond the map edge within which a marker is still drawn, clamped to the edge;
	/// past it the marker is hidden.
	/// </summary>
	public float cutoffDistance = 10f;
	public Texture txtMap, txtPlayer, txtLevel, txtSpecialLevel;
	public Texture texStarOn, texStarOff, texSingleStarOn, texSingleStarOff;
	public Texture txt_iconMissions;
	
	/// <summary>
	/// Pixel sizes derived in StartMe; currentW is the live side of the square map and wFrom the
	/// side the current animation started from.
	/// </summary>
	private float wMiniMap, wWholeMap, wFrom, currentW, wMiniPlayer, wWholePlayer, wWholeLevel, wStar, wholeCollectStar;
	private float ZoomMiniMapDIV2;
	private Rect rectMap, rectMiniLevel, rectMiniPlayer, rectMiniMap;
	private Vector2 centerPlayer;
	private int Step;
	/// <summary>
	/// Step cycles MINI to SHOW to WHOLE, then WHOLE to HIDE to MINI; SHOW and HIDE are the
	/// animated transitions advanced in Update.
	/// </summary>
	private static int STEP_MINI = 0, STEP_SHOW = 1, STEP_HIDE = 2, STEP_WHOLE = 3;
	private float timeStep;
	/// <summary>
	/// Pixels per world unit on the whole map: 3000 world units span wWholeMap.
	/// </summary>
	private float ratioMap2D3D, ratioMap2D3D_Mini;
	private bool initFont = false;
	private Transform playerPosition;
	private StartMission[] allLevelPositions;
	private ManageMission manageMission;
	private GuiButtonRect myButton;

	public void StartMe()
	{
		initFont = false;
		isActive = true;
		// Needs objects named Player and Missions in the scene, and must run before the first
		// Update, which reads playerPosition and allLevelPositions.
		playerPosition = GameObject.Find("Player").transform;
		manageMission = GameObject.Find("Missions").GetComponent<ManageMission>();
		allLevelPositions = GameObject.Find("Missions").GetComponentsInChildren<StartMission>();
		myButton = GetComponent<GuiButtonRect>();
		
		wMiniMap = myButton.myRect.width;
		// The whole map is 3.3 times the mini width but never taller than the screen; a 200 px
		// mini map gives 660 on a 720 px screen and 600 on a 600 px screen.
		wWholeMap = Mathf.Min(Screen.height,wMiniMap * 3.3f);
		wMiniPlayer = wMiniMap * 0.1f;
		wWholePlayer = wWholeMap * 0.05f;
		wWholeLevel = wWholeMap * 0.05f;
		wStar = wWholeLevel * 0.6f;
		
		ratioMap2D3D = wWholeMap / 3000f;
		ratioMap2D3D_Mini = wMiniMap / wWholeMap * ratioMap2D3D;
		ZoomMiniMapDIV2 = ZoomMiniMap / 2f;
		
		wholeCollectStar = wWholeMap * 0.02f;

		currentW = wMiniMap;
		Step = STEP_MINI;
		// Anchored to the top-right corner; Update rebuilds it with the same anchoring while the
		// width animates.
		rectMap = new Rect(Screen.width - wMiniMap, 0f, wMiniMap, wMiniMap);
		
		rectMiniPlayer = new Rect(
			rectMap.x + rectMap.width / 2f - wMiniPlayer / 2f,
			rectMap.y + rectMap.height / 2f - wMiniPlayer / 2f,
			wMiniPlayer, wMiniPlayer);
		
		centerPlayer = new Vector2(
			rectMiniPlayer.x + wMiniPlayer / 2f,
			rectMiniPlayer.y + wMiniPlayer / 2f);
		
		// Texture-coordinate window in 0–1 units, ZoomMiniMap on each side; its position is
		// recentred on the player every GUI pass.
		rectMiniMap = new Rect(0f, 0f, ZoomMiniMap, ZoomMiniMap);

        // Drawing runs through ManageGUI's delegate rather than OnGUI, which is why OnDestroy
        // removes the handler.
        ManageGUI.delegatedGUIFunction += OnGUI_delegated;
	}

    void OnDestroy()
    {
		ManageGUI.delegatedGUIFunction -= OnGUI_delegated;
    }

    void OnGUI_delegated() 
	{
		if (!isActive) return;
		
		// The mission label font size is set once, on the first GUI pass, scaled by
		// Config.WidthRatio.
		if (!initFont)
		{
			initFont = true;
			GUI.skin.GetStyle("GameLabelMission").fontSize = Mathf.RoundToInt(10 * Config.WidthRatio);
		}

		if (Step == STEP_MINI || Step == STEP_HIDE)
		{
			// Player position as a 0–1 fraction of the texture, minus half the window so the
			// player is centred; a player at the origin with zoom 0.3 gives 0.5 − 0.15 = 0.35, a
			// window of 0.35–0.65. Texture coordinates grow upward, so +z is used here, while the
			// whole view uses −z because GUI y grows downward.
			rectMiniMap.x = ProjectionMap(playerPosition.position.x) / wWholeMap - ZoomMiniMapDIV2;
			rectMiniMap.y = ProjectionMap(playerPosition.position.z) / wWholeMap - ZoomMiniMapDIV2;
			GUI.DrawTextureWithTexCoords(rectMap, txtMap, rectMiniMap, true);

			// Markers come from rectangles cached by computePositions and are drawn before the
			// player icon.
			drawPositionPairs();
			// Rotates the GUI matrix by the player's heading for the icon only; the opposite
			// rotation afterwards restores it so later drawing is not rotated.
			GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y, centerPlayer);
			GUI.DrawTexture(rectMiniPlayer, txtPlayer);
			GUIUtility.RotateAroundPivot(-playerPosition.eulerAngles.y, centerPlayer);
		}

		// SHOW already draws the full texture while it grows; HIDE, in the branch above, draws the
		// zoomed window while it shrinks.
		if (Step == STEP_WHOLE || Step == STEP_SHOW)
		{
			GUI.DrawTexture(rectMap, txtMap);
			Rect rectIcon = new Rect(0f, 0f, wWholeLevel, wWholeLevel);
			foreach (StartMission d in allLevelPositions)
			{
				rectIcon.x = rectMap.x + ProjectionMap(d.transform.position.x) - (wWholeLevel / 2f);
				if (d.ID == 19 || d.ID == 20) rectIcon.x -= rectIcon.width * 0.3f;
				rectIcon.y = rectMap.y + ProjectionMap(-d.transform.position.z) - (wWholeLevel / 2f);
				GUI.DrawTexture(rectIcon, txtLevel);
				GUI.Label(new Rect(rectIcon.x, rectIcon.y + rectIcon.height * 0.1f, rectIcon.width, wStar), d.nbMission.ToString(), "GameLabelMission");
				
				int i = Utils.MissionGetPosFromId(d.ID);
				// Three touching stars under the icon: the left lights at one earned star, the
				// middle at two and the right at three. For example, tabStar 2 lights the left and
				// middle stars. They are drawn left, right, then middle.
				Rect rectStarS = new Rect(0f, 0f, wStar, wStar);
				rectStarS.y = rectIcon.y + rectIcon.height * 0.6f;
				rectStarS.x = rectIcon.x + rectIcon.width / 2f - wStar * 1.5f;
				if (manageMission.tabStar[i] > 0) GUI.DrawTexture(rectStarS, texSingleStarOn);
				else GUI.DrawTexture(rectStarS, texSingleStarOff);
				rectStarS.x = rectIcon.x + rectIcon.width / 2f + wStar * 0.5f;
				if (manageMission.tabStar[i] > 2) GUI.DrawTexture(rectStarS, texSingleStarOn);
				else GUI.DrawTexture(rectStarS, texSingleStarOff);
				rectStarS.x = rectIcon.x + rectIcon.width / 2f - wStar / 2f;
				if (manageMission.tabStar[i] > 1) GUI.DrawTexture(rectStarS, texSingleStarOn);
				else GUI.DrawTexture(rectStarS, texSingleStarOff);
			}

			// Collectible stars use a 1.8 : 1.24 rectangle centred on their projected position;
			// only available ones are drawn.
			Rect rectStar = new Rect(0f, 0f, wholeCollectStar * 1.8f, wholeCollectStar * 1.24f);

			foreach (StarsOne star in StarsOne.allStars)
			{
				if (star != null && star.Available)
				{
					rectStar.x = rectMap.x + ProjectionMap(star.transform.position.x) - (wholeCollectStar * 1.8f * 0.5f);
					rectStar.y = rectMap.y + ProjectionMap(-star.transform.position.z) - (wholeCollectStar * 1.24f * 0.5f);

					if (star.Available)
					{
						GUI.DrawTexture(rectStar, texStarOn);
					}
					else
						GUI.DrawTexture(rectStar, texStarOff);
				}
			}
			
			// The player arrow on the whole map is rotated about its own centre, the same way as
			// the mini icon.
			Rect rectPlayer = new Rect(
				rectMap.x + ProjectionMap(playerPosition.position.x) - wWholePlayer / 2f,
				rectMap.y + ProjectionMap(-playerPosition.position.z) - wWholePlayer / 2f,
				wWholePlayer, wWholePlayer);

			GUIUtility.RotateAroundPivot(playerPosition.eulerAngles.y, new Vector2(rectPlayer.x + wWholePlayer / 2f, rectPlayer.y + wWholePlayer / 2f));
			GUI.DrawTexture(rectPlayer, txtPlayer);
			GUIUtility.RotateAroundPivot(-playerPosition.eulerAngles.y, new Vector2(rectPlayer.x + wWholePlayer / 2f, rectPlayer.y + wWholePlayer / 2f));
		}
	}
	
	void Update()
	{
		// Marker rectangles are refreshed whatever the step, though only the mini branch draws
		// them.
		computePositions();
		if (Step == STEP_SHOW)
		{
			// timeStep runs from 0 to 1; lerping from wFrom lets a reversal mid-animation continue
			// from the current width.
			timeStep += Time.deltaTime * Speed;
			if (timeStep < 1f)
				currentW = Mathf.Lerp(wFrom, wWholeMap, timeStep);
			else
			{
				currentW = wWholeMap;
				Step = STEP_WHOLE;
			}
			
			rectMap = new Rect(Screen.width - currentW, 0f, currentW, currentW);
		}
		else if (Step == STEP_HIDE)
		{
			timeStep += Time.deltaTime * Speed;
			if (timeStep < 1f)
				currentW = Mathf.Lerp(wFrom, wMiniMap, timeStep);
			else
			{
				currentW = wMiniMap;
				Step = STEP_MINI;
			}
			
			rectMap = new Rect(Screen.width - currentW, 0f, currentW, currentW);
		}
	}
	
	/// <summary>
	/// Takes currentW rather than wMiniMap as the start, so the size stays continuous if called
	/// during HIDE.
	/// </summary>
	public void wholemapShow()
	{
		if (!isActive) return;
		
		Step = STEP_SHOW;
		wFrom = currentW;
		timeStep = 0f;
		audio.Play();
	}
	
	public void wholemapHide()
	{
		if (!isActive) return;
		
		Step = STEP_HIDE;
		wFrom = currentW;
		timeStep = 0f;
		audio.Play();
	}
	
	/// <summary>
	/// Draws only what computePositions cached: markers with doDraw false are skipped, and labels
	/// appear only when drawLabel is set.
	/// </summary>
	public void drawPositionPairs()
	{
		foreach (StartMission sm in allLevelPositions)
		{
			if (sm.myMinimapData.doDraw)
			{
				GUI.DrawTexture(sm.myMinimapData.textureRect, sm.myMinimapData.texture);
				if (sm.myMinimapData.drawLabel)
					GUI.Label(sm.myMinimapData.labelRect,sm.myMinimapData.labelValue,sm.myMinimapData.labelSkin);
			}
		}

		foreach (StarsOne star in StarsOne.allStars)
		{
			if (star.myMinimapData.doDraw)
			{
				GUI.DrawTexture(star.myMinimapData.textureRect, star.myMinimapData.texture);
				if (star.myMinimapData.drawLabel)
					GUI.Label (star.myMinimapData.labelRect,star.myMinimapData.labelValue,star.myMinimapData.labelSkin);
			}
		}
	}
	
	public int tickerCounter;
	public int updateFrequency = 4;
	/// <summary>
	/// tickerFrame steps through 0 to updateFrequency − 1, once per computePositions call, and
	/// seeds tickerCounter, which then runs on from the stars into the missions.
	/// </summary>
	private int tickerFrame;
	/// <summary>
	/// Returns true on every updateFrequency-th call; the counter is shared across all stars and
	/// missions and starts one step further each frame, so which marker refreshes rotates from
	/// frame to frame.
	/// </summary>
	public bool tick()
	{
		tickerCounter++;
		if (tickerCounter >= updateFrequency) {
			tickerCounter = 0;
			return true;
		}
		return false;
	}
	
	public void computePositions()
	{
			// With updateFrequency 4, seeding 3 refreshes markers 0, 4, 8…; seeding 2 refreshes 1,
			// 5, 9…; 1 gives 2, 6…; 0 gives 3, 7…. Each marker is therefore refreshed once every
			// four frames and keeps its previous rectangle in between. updateFrequency must be at
			// least 1 for the modulo.
			tickerFrame = (tickerFrame + 1) % updateFrequency;
			tickerCounter = tickerFrame;
			Rect rectStar = new Rect(0f, 0f, wholeCollectStar * 1.8f, wholeCollectStar * 1.24f);
		
			foreach (StarsOne star in StarsOne.allStars)
			{
				bool doIt = tick();

				if (star != null && doIt)
				{
					// Offsets are relative to the player, who sits at the map centre, and are
					// scaled by the whole-map ratio; world z becomes screen y with its sign
					// flipped.
					Vector3 newPosition = star.transform.position - playerPosition.position;
					newPosition *= ratioMap2D3D;
	    			
					Vector2 center = new Vector2(rectMap.x + currentW / 2f, rectMap.y + currentW / 2f);
				
					rectStar.x = center.x + newPosition.x;
					rectStar.y = center.y + (-newPosition.z);
					
					// Example with rectMap x 800, width 200 and cutoffDistance 10: a marker at x
					// 905 stays as is, one at 1005 is clamped to 1000 and drawn at half size, and
					// one at 1015 is hidden.
					bool isOnEdge = false;
					bool isHidden = false;
					
					// Beyond cutoffDistance outside the map edge the marker is hidden.
					if (rectStar.x < rectMap.x - cutoffDistance) { rectStar.x = rectMap.x; isHidden = true; }
					if (rectStar.x > rectMap.x + rectMap.width + cutoffDistance) { rectStar.x = rectMap.x + rectMap.width; isHidden = true; }
					if (rectStar.y < rectMap.y - cutoffDistance) { rectStar.y = rectMap.y; isHidden = true; }
					if (rectStar.y > rectMap.y + rectMap.height + cutoffDistance) { rectStar.y = rectMap.y + rectMap.height; isHidden = true; }
					
					if (!isHidden)
					{
						// Uses <= and >=, so a marker lying exactly on the border also counts as
						// on the edge.
						if (rectStar.x <= rectMap.x) { rectStar.x = rectMap.x; isOnEdge = true; }
						if (rectStar.x >= rectMap.x + rectMap.width) { rectStar.x = rectMap.x + rectMap.width; isOnEdge = true; }
						if (rectStar.y <= rectMap.y) { rectStar.y = rectMap.y; isOnEdge = true; }
						if (rectStar.y >= rectMap.y + rectMap.height) { rectStar.y = rectMap.y + rectMap.height; isOnEdge = true; }
					}
									
					if (!isHidden)
					{
						float sizeStar = wholeCollectStar;
						float sizeStar2 = sizeStar * 1.8f;
						float sizeStar3 = sizeStar * 1.24f;
						
						if (isOnEdge) {
							sizeStar *= 0.5f;
							sizeStar2 *= 0.5f;
							sizeStar3 *= 0.5f;
						}
						
						// Centres the rectangle on the computed point; wholeCollectStar 10 gives
						// 18 × 12.4, shifted by 9 and 6.2, or half of each on the edge.
						rectStar.x -= (sizeStar2 * 0.5f);
						rectStar.y -= (sizeStar3 * 0.5f);
						rectStar.width = sizeStar2;
						rectStar.height = sizeStar3;
						
						star.myMinimapData.textureRect = rectStar;
		                star.myMinimapData.texture = star.Available ? texStarOn : texStarOff;
						star.myMinimapData.doDraw = true;
						star.myMinimapData.drawLabel = false;
						
					}
					else
					{
						star.myMinimapData.doDraw = false;
						star.myMinimapData.drawLabel = false;
					}
				}
			}
		
		
		// Mission markers repeat the star logic with the same shared tick counter, then add a
		// square label rectangle.
		Rect rectlevel = new Rect(0f, 0f, wholeCollectStar * 1.8f, wholeCollectStar * 1.24f);
		Rect rectlevel2 = new Rect(0f, 0f, wholeCollectStar, wholeCollectStar);
		
		foreach(StartMission sm in allLevelPositions)
		{
			bool doIt = tick(); // no need to update each frame

			if (sm != null && doIt)
			{
				Vector3 newPosition = sm.transform.position - playerPosition.position;
				newPosition *= ratioMap2D3D;
					
				Vector2 center = new Vector2(rectMap.x + currentW / 2f, rectMap.y + currentW / 2f);
				
				rectlevel.x = center.x + newPosition.x;
				rectlevel.y = center.y + (-newPosition.z);
				
				
				
				bool isOnEdge = false;
				bool isHidden = false;

				if (rectlevel.x < rectMap.x - cutoffDistance) { rectlevel.x = rectMap.x; isHidden = true; }
				if (rectlevel.x > rectMap.x + rectMap.width + cutoffDistance) { rectlevel.x = rectMap.x + rectMap.width; isHidden = true; }
				if (rectlevel.y < rectMap.y - cutoffDistance) { rectlevel.y = rectMap.y; isHidden = true; }
				if (rectlevel.y > rectMap.y + rectMap.height + cutoffDistance) { rectlevel.y = rectMap.y + rectMap.height; isHidden = true; }
				
				if (!isHidden)
				{
					if (rectlevel.x <= rectMap.x) { rectlevel.x = rectMap.x; isOnEdge = true; }
					if (rectlevel.x >= rectMap.x + rectMap.width) { rectlevel.x = rectMap.x + rectMap.width; isOnEdge = true; }
					if (rectlevel.y <= rectMap.y) { rectlevel.y = rectMap.y; isOnEdge = true; }
					if (rectlevel.y >= rectMap.y + rectMap.height) { rectlevel.y = rectMap.y + rectMap.height; isOnEdge = true; }
				}
								
				if (!isHidden)
				{
					float sizeStar = wholeCollectStar;
					float sizeStar2 = sizeStar * 1.8f;
					float sizeStar3 = sizeStar * 1.24f;
						
					
					if (isOnEdge) {
						sizeStar *= 0.5f;
						sizeStar2 *= 0.5f;
						sizeStar3 *= 0.5f;
					}
					rectlevel.x -= (sizeStar2 * 0.5f);
					rectlevel.y -= (sizeStar3 * 0.5f);
					rectlevel.width = sizeStar2;
					rectlevel.height = sizeStar3;
	
					// A square label area of side sizeStar, centred in the icon.
					rectlevel2 = new Rect (
					                       rectlevel.x + rectlevel.width * 0.5f - sizeStar * 0.5f,
					                       rectlevel.y + rectlevel.height * 0.5f - sizeStar * 0.5f,
					                       sizeStar, sizeStar);
	
					sm.myMinimapData.textureRect = rectlevel;
					sm.myMinimapData.texture = sm.isSpecialXPMission ? txtSpecialLevel : txtLevel;
					
					// Markers clamped to the edge are drawn without their ID label.
					if (!isOnEdge)
					{
						sm.myMinimapData.labelRect = rectlevel2;
						sm.myMinimapData.labelValue = sm.ID.ToString();
						sm.myMinimapData.labelSkin = "GameLabelMission";
						sm.myMinimapData.drawLabel = true;
						sm.myMinimapData.doDraw = true;
					}
					else
					{
			            sm.myMinimapData.drawLabel = false;
				        sm.myMinimapData.doDraw = true;
					}
				}
				else
				{
					sm.myMinimapData.doDraw = false;
					sm.myMinimapData.drawLabel = false;
				}
			}
		}
	}
	

	
	/// <summary>
	/// Maps a world coordinate to a pixel offset from the whole map's left or top edge, with world
	/// 0 at the centre; wWholeMap 660 gives ratio 0.22, so −1500 maps to 0 and 1500 to 660.
	/// </summary>
	private float ProjectionMap(float v) {
		return (v * ratioMap2D3D) + (wWholeMap / 2f);
	}
	
	private float projectionMiniMap(float v) {
		return v * ratioMap2D3D_Mini;
	}

}
