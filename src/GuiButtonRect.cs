using UnityEngine;

/// <summary>
/// The map's button: pressing inside myRect shows the whole map, letting go hides it again.
/// </summary>
public class GuiButtonRect : MonoBehaviour {
	public Rect myRect;
	bool pressed;
	
	void Update () {
		Vector2 point = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (Input.GetMouseButtonDown(0) && myRect.Contains(point))
		{
			pressed = true;
			GetComponent<MapGui>().wholemapShow();
		}
		else if (pressed && Input.GetMouseButtonUp(0))
		{
			pressed = false;
			GetComponent<MapGui>().wholemapHide();
		}
	}
}
