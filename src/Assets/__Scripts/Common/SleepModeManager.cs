/*
 * Keeps one instance alive across scene loads, stops the screen from dimming while it exists, and
 * returns the sleep timeout to the system setting when it is destroyed.
 */
using UnityEngine;

public class SleepModeManager : MonoBehaviour
{
	public static SleepModeManager instance ;
	
	private bool enableNeverSleepMode ;
	
	
	void Awake()
	{
		instance = this ;
		DontDestroyOnLoad(this.gameObject);
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	void OnDestroy()
	{
		Screen.sleepTimeout = SleepTimeout.SystemSetting;
	}
	
	public void ScreenNeverSleep()
	{
	}
	
	public void RestoreSleepMode()
	{
	}
	
	public void OnGameDestroyed()
	{
	}
}
