/*
 * Shared race constants: the layer indices that collision code compares against, finish codes,
 * nitro ids and timings, and speed thresholds. It also holds flags, stored in PlayerPrefs,
 * recording which guide levels the player has finished.
 */
using UnityEngine;

public class RaceConst
{
	public const bool showNavDebugLines = true;

	public const bool enableSystemHelper = true;

	public const float DESIGN_SCREEN_WIDTH = 1920f;

	public const float DESIGN_SCREEN_HEIGHT = 1080f;

	public const int MAX_PLAYERS = 8;

	public const int MAX_CIRCLES = 3;

	/// <summary>
	/// Unity layer indices compared with GameObject.layer; for example, the car classes treat 14 as
	/// cars and 21 as roadside.
	/// </summary>
	public const int LAYER_DEFAULT = 0;

	public const int LAYER_NOCOLLIDER = 4;

	public const int LAYER_3DLAYER = 8;

	public const int LAYER_2DLAYER = 9;

	public const int LAYER_GROUND = 10;

	public const int LAYER_ROAD = 11;

	public const int LAYER_PROP = 12;

	public const int LAYER_CHECKPOINT = 13;

	public const int LAYER_CAR = 14;

	public const int LAYER_CARLIGHT = 15;

	public const int LAYER_TRAFFICCAR = 16;

	public const int LAYER_TREE = 17;

	public const int LAYER_BILLBOARD = 18;

	public const int LAYER_ROCK = 19;

	public const int LAYER_BUILDING = 20;

	public const int LAYER_ROADSIDE = 21;

	/// <summary>
	/// 2048 is 1 &lt;&lt; 11, the bit mask for LAYER_ROAD.
	/// </summary>
	public const int LAYER_ROAD_MASK = 2048;

	/// <summary>
	/// Static rather than const, so it can be changed at runtime.
	/// </summary>
	public static float DRIFT_ANGLE_MAX = 80f;

	/// <summary>
	/// Codes passed to RaceManager.Finished; the car classes send 0 on finish and 2 on kickout.
	/// </summary>
	public const int RACE_FINISHED_SUCCESS = 0;

	public const int RACE_FINISHED_NOTIME = 1;

	public const int RACE_FINISHED_OUT = 2;

	/// <summary>
	/// Nitro ids matched in WMCar_Hero.OnFireNitro; any other id is treated as temporary nitro
	/// there.
	/// </summary>
	public const int N2O_ID_PICK = 1;

	public const int N2O_ID_BUY = 2;

	public const int N2O_ID_DRIFT = 4;

	public const float N2O_DRIFT_FULLTIME = 3f;

	public const float N2O_PICK_FULLTIME = 3f;

	public const float N2O_PICK_TOPSPEED_ADD = 20f;

	public const float N2O_PICK_ACCEL_TIME = 2f;

	public const float N2O_BUY_EFFECT_DELAY_TIME = 2f;

	public const float N2O_BUY_FULLTIME = 5f;

	public const float N2O_BUY_COOLTIME = 5f;

	public const float N2O_BUY_FIRSTTIME = 5f;

	public const float N2O_BUY_TOPSPEED_ADD = 50f;

	public const float N2O_BUY_ACCEL_TIME = 3f;

	public const float N2O_STALE_BEHIND_DISTANCE = 15f;

	public const int N2O_ADD_COOLTIME_MIN = 1;

	public const int N2O_ADD_COOLTIME_MAX = 6;

	public const float FOLLOW_DISTANCE_MIN = -5f;

	public const float FOLLOW_DISTANCE_MAX = -50f;

	public const float FOLLOW_X_OFFSET = 2f;

	public const float FOLLOW_Y_OFFSET = 5f;

	public const float GLOBAL_SPEED_BASE = 100f;

	public const float GLOBAL_SPEED_RATIO = 0.5f;

	public static float GLOBAL_SPEED_RATIO_DIV = 0f;

	public const float GLOBAL_ACCEL_RATIO = 0.8f;

	/// <summary>
	/// 1.25 is the reciprocal of GLOBAL_ACCEL_RATIO (1 / 0.8).
	/// </summary>
	public const float GLOBAL_ACCEL_RATIO_DIV = 1.25f;

	/// <summary>
	/// Thresholds in km/h against carSpeedKM: sparks above 60, and roadside hits above 100 scale
	/// velocity by 0.8.
	/// </summary>
	public const float CRASH_PLAYFIRE_SPEED_MIN = 60f;

	public const float CRASH_ROADSIDE_SPEED_MIN = 100f;

	public const float CRASH_ROADSIDE_SPEED_DECAY = 0.8f;

	public const float CRASH_ROADSIDE_SPEED_MIN_AI = 100f;

	public const float CRASH_ROADSIDE_SPEED_DECAY_AI = 0.8f;

	public const int BUTTON_PRESS_DAMPING = 3;

	public const float NEWER_GUIDE_WAITTIME = 1.5f;

	/// <summary>
	/// The properties below repeat these keys as literal strings, so changing a constant alone does
	/// not change the stored key.
	/// </summary>
	private const string KEY_LEVEL11 = "LEVEL_11";

	private const string KEY_LEVEL12 = "LEVEL_12";

	private const string KEY_LEVEL13 = "LEVEL_13";

	private const string KEY_LEVEL23 = "LEVEL_23";

	private const string KEY_LEVEL34 = "LEVEL_34";

	public const float COMPENSTATE_DOWN_RATIO = 0.8f;

	public const float COMPENSTATE_DOWN_LIMIT = 0.8f;

	/// <summary>
	/// Each flag is stored as 1 or 0; a missing key reads as false.
	/// </summary>
	public static bool GuideFinished_LEVEL_11
	{
		get
		{
			return PlayerPrefs.GetInt("LEVEL_11", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("LEVEL_11", value ? 1 : 0);
		}
	}

	public static bool GuideFinished_LEVEL_12
	{
		get
		{
			return PlayerPrefs.GetInt("LEVEL_12", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("LEVEL_12", value ? 1 : 0);
		}
	}

	public static bool GuideFinished_LEVEL_13
	{
		get
		{
			return PlayerPrefs.GetInt("LEVEL_13", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("LEVEL_13", value ? 1 : 0);
		}
	}

	public static bool GuideFinished_LEVEL_23
	{
		get
		{
			return PlayerPrefs.GetInt("LEVEL_23", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("LEVEL_23", value ? 1 : 0);
		}
	}

	public static bool GuideFinished_LEVEL_34
	{
		get
		{
			return PlayerPrefs.GetInt("LEVEL_34", 0) != 0;
		}
		set
		{
			PlayerPrefs.SetInt("LEVEL_34", value ? 1 : 0);
		}
	}

	/// <summary>
	/// Level Id 0 checks LEVEL_11 and Id 2 checks LEVEL_13; every other id returns false, so the
	/// other three flags are not consulted here.
	/// </summary>
	public static bool IsNewGuideLevel
	{
		get
		{
			switch (LevelInfoManager.GetSelectedLevelInfo().Id)
			{
			case 0:
				return !GuideFinished_LEVEL_11;
			case 2:
				return !GuideFinished_LEVEL_13;
			default:
				return false;
			}
		}
	}

	public enum DriverMode
	{
		ScreenMode = 0,
		SensorMode = 1,
		AutoMode = 2
	}

	public enum RaceMode
	{
		Circuit = 0,
		TimeAttack = 1,
		Impact = 2,
		Drift = 3,
		Servival = 4,
		Coin = 5
	}

	/// <summary>
	/// Positive and Forward share the value 1, so they compare equal.
	/// </summary>
	public enum RoadDirection
	{
		Positive = 1,
		Forward = 1,
		Reverse = -1
	}
}
