using UnityEngine;

/// <summary>
/// Applies the quality setting, Config.Quality (-1 is the lowest engine level, 0 the one above),
/// and on waking takes the one saved under "quality".
/// </summary>
public class ManageQuality : MonoBehaviour {
	public static ManageQuality lastInstance;
	
	void Awake () {
		lastInstance = this;
		SetQuality(PlayerPrefs.GetInt("quality", Config.Quality));
	}
	
	public void SetQuality (float quality) {
		Config.Quality = (int)quality;
		QualitySettings.SetQualityLevel(Config.Quality + 1);
	}
}
