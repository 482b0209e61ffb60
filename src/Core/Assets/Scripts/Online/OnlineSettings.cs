/*
 * Static helpers over Unity PlayerPrefs that store online state as ints and strings, with null
 * meaning "not stored". The file also holds the key names and display constants used by the online
 * code. OnlineController writes the server status through SetIntProperty, and IsBlackUser and
 * UserID read their values back through GetIntProperty.
 */
using UnityEngine;
using System;

public class OnlineSettings {
    /// <summary>
    /// Passed as the PlayerPrefs.GetInt default so an absent key can be detected. A stored value
    /// equal to it also reads back as null.
    /// </summary>
    private const int NOT_EXISTS = -100000000;
	public const int WEALTH_RATIO_CAR = 1 ;
	public const int WEALTH_RATIO_PAINT = 1 ;
	public const int WEALTH_RATIO_COIN = 1 ;
	public const int WEALTH_RATIO_N2O = 1 ;
    public const int MAX_PAINT_COUNT = 1000;
    /// <summary>
    /// Colour markup strings in NGUI label format.
    /// </summary>
    public const string COL_HILI_COLOR = "[FFFF00]";
    public const string COL_HEADER_COLOR = "[949494]";

    //Server Return Value
    public const string KEY_USER_STATUS = "OL_STATUS";

    //Auto Upload Param
    public const string KEY_USERID = "OL_USERID";
    public const string KEY_USERNAME = "OL_USERNAME";
    public const string KEY_USERICON = "OL_ICON";
    public const string KEY_IMEI = "OL_IMEI";
    public const string KEY_IMSI = "OL_IMSI";
    public const string KEY_SKILLPOINT = "OL_SKILLPOINT";
    public const string KEY_STARCOUNT = "OL_STARCOUNT";
    public const string KEY_EXAMPASSCOUNT = "OL_EXAMPASSCOUNT";
    public const string KEY_CARIDS = "OL_CARIDS";
    public const string KEY_COINCOUNT = "OL_COINCOUNT";
    public const string KEY_N2OCOUNT = "OL_N2OCOUNT";
    public const string KEY_PAINTIDS = "OL_PAINTIDS";
    public const string KEY_SMSPAY = "OL_SMSPAY";
    public const string KEY_THIRDPAY = "OL_THIRDPAY";
    public const string KEY_WEALTH = "OL_WEALTH";
    public const string KEY_MAC = "OL_MAC";
    public const string KEY_GSM = "OL_GSM";
    public const string KEY_VER = "OL_VER";

    #region methods
    /// <summary>
    /// A null value is ignored rather than deleting the key, so this method cannot clear a stored
    /// value.
    /// </summary>
    public static void SetIntProperty(string name, int? v) {
        if (v.HasValue) {
            PlayerPrefs.SetInt(name, v.Value);
        }
    }
    public static int? GetIntProperty(string name) {
        int n = PlayerPrefs.GetInt(name, NOT_EXISTS);
        return n == NOT_EXISTS ? null : (int?)n;
    }
    public static void SetStringProperty(string name, string v) {
        if (v != null) {
            PlayerPrefs.SetString(name, v);
        }
    }
    public static string GetStringProperty(string name) {
        string v = PlayerPrefs.GetString(name);
        // A missing string and an empty string both read as null.
        return v.Length < 1 ? null : v;
    }

	public static bool IsBlackUser ()
	{
		int? v = GetIntProperty (KEY_USER_STATUS);
		// True only when the stored status is -1, the value of
		// OnlineController.Error.RESULT_BLACK. With no stored status, the user is not blacklisted.
		return v.HasValue && v.Value == -1 ;
	}
                                          
    #endregion
    #region properties
    /// <summary>
    /// Setting null leaves the stored id unchanged, because SetIntProperty ignores null.
    /// </summary>
    public static Nullable<int> UserID {
        get {
            return GetIntProperty(KEY_USERID);
        } 
        set {
            SetIntProperty(KEY_USERID, value);
        }
    }


    #endregion
}
