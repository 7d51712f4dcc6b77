/*
 * Switches two Gyrophare objects (the second optional) and an optional siren on and off together.
 * SetForceGyro, which Start applies with the inspector value of isActive, also tells the GUI to
 * refresh its break texture with the opposite state.
 */
using UnityEngine;

public class GyroManage : MonoBehaviour {

	public Gyrophare gyro1;
	public Gyrophare gyro2;
	public Siren audioSiren;
	
	public bool isActive;
	
	private ManageGUI myGui;

    void Awake()
    {
        if (GameObject.Find("GuiControl"))
        {
            myGui = (ManageGUI)GameObject.Find("GuiControl").GetComponent(typeof(ManageGUI));
        }
    }

    // Use this for initialization
    void Start()
    {
        SetForceGyro(isActive);
    }
	
	/// <summary>
	/// Toggles from the current state and returns the new one. Unlike SetForceGyro, it leaves the
	/// GUI texture alone.
	/// </summary>
	public bool SetGyro() {
		
		if (!isActive)
		{
			gyro1.SetActive(true);
			if (gyro2)
				gyro2.SetActive(true);
			if (audioSiren)
				audioSiren.Play();
		}
		else {
			gyro1.SetActive(false);
			if (gyro2)
				gyro2.SetActive(false);
			if (audioSiren)
				audioSiren.Stop();
		}
		isActive = !isActive;
		return isActive;
	}
	
	public void SetForceGyro(bool onoff) {

        if (myGui)
        {
            myGui.RefreshBreakTexture(!onoff);
        }
		
		gyro1.SetActive(onoff);
		if (gyro2)
			gyro2.SetActive(onoff);
		if (audioSiren)
        {
            if (onoff)
            {
                audioSiren.Play();
            }
            else
            {
				audioSiren.Stop();
            }
        }
		isActive = onoff;
	}
}
