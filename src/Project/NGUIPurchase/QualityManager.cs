using UnityEngine;

public class QualityManager
{
	public const int ADJUST_SAMPLES = 3;
	public const float ADJUST_FPS_AVERAGE = 35;
	public const int MAX_MARKS_FASTEST = 64;
	
	public const float FIXED_DELTATIME_FAST	   = 0.01f;
	public const float FIXED_DELTATIME_FASTEST = 0.018f;
	
	/// <summary>
	/// Check if the current average FPS is too low and need to adjust Quality
	/// </summary>
	public static bool CheckIfNeedSwitchQuality()
	{
		// Copies the counter's stats into the public fields on every check.
		totalSamples = FPSCounter2.totalSamples;
		minimumFPS	 = FPSCounter2.minimumFPS;
		averageFPS 	 = FPSCounter2.averageFPS;
		
		// Suggests a switch after at least 3 samples averaging under 35 FPS, never when already at
		// Fastest.
		return !IsFastest() && totalSamples >= ADJUST_SAMPLES &&
				averageFPS < ADJUST_FPS_AVERAGE;
	}
	
	/// <summary>
	/// Get current Quality Level;
	/// </summary>
	public static int GetQualityLevel()
	{
		return QualitySettings.GetQualityLevel();
	}
	
	public static bool IsFastest()
	{
		return QualitySettings.GetQualityLevel() == (int)QualityLevel.Fastest;
	}
	
	public static void Switch2Fastest()
	{

	}
	
	public static int totalSamples	 = 0;
	public static float minimumFPS	 = 0;
	public static float averageFPS = 0;
}
