using UnityEngine;

/// <summary>
/// A marker on the minimap, as MapGui last placed it: its texture and rect, and its label.
/// </summary>
public class MinimapData {
	public Rect textureRect, labelRect;
	public Texture texture;
	public string labelValue, labelSkin;
	public bool drawLabel, doDraw;
}
