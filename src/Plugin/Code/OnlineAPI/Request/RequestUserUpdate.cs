/*
 * Holds the player account fields sent to the server and keeps them in OnlineSettings. Each Change
 * method stores a value only when the field is null or holds something different. Passing a value
 * equal to the current one clears the field to null. After a round of Change calls, only fields
 * whose value moved stay set, and the bool result says whether that field still holds a value.
 * Save writes the stored fields under their own keys and Load reads them back. The format helpers
 * turn the two id arrays into comma-separated strings and back for storage.
 */
using System;

public class RequestUserUpdate
{
    #region "Fields"
    //玩家ID
    public int? id { get; set; }
    //玩家名
    public string name { get; set; }
    //玩家头像
    public int? icon { get; set; }
    //玩家手机imei号
    public string imei { get; set; }
    //玩家手机imsi号
    public string imsi { get; set; }
    //玩家手机号
    public string phonenum { get; set; }
    //技能点
    public int? skillPoint { get; set; }
    //星级
    public int? starCount { get; set; }
    //过关认定书
    public int? examPassCount { get; set; }
    //已拥有赛车(已转字符串)
    public int[] carIds { get; set; }
    //金币
    public int? coinCount { get; set; }
    //氮气
    public int? n2oCount { get; set; }
    //车漆(已转字符串)
    public int[] paintIds { get; set; }
    //短信已付费次数
    public int? smsPay { get; set; }
    //第三方已付费次数
    public int? thirdPay { get; set; }
    //财富值
    public int? wealth { get; set; }
    //md5验证
    public string sign { get; set; }
    //友盟渠道名
    public string umengChannel { get; set; }
    //网秘渠道名
    public string wmChannel { get; set; }
    //硬件ID
    public string mac { get; set; }
    //手机卡ID（字符串）
    public string gsm { get; set; }
    //客户端版本（越界则提示）
    public int? ver { get; set; }
    #endregion
	
    #region "Change"
    //请求时IDLE提交玩家UID
    public bool ChangeUserID(int? newID)
    {
        // The other Change methods follow this pattern. Example: with id 5, ChangeUserID(7) stores
        // 7 and returns true; calling ChangeUserID(7) again clears id to null and returns false.
        if (id == null || id != newID)
        {
            id = newID;
        }
        else
        {
            id = null;
        }

        // Passing null while id is already null leaves it null and returns false.
        return id != null;
    }

    //玩家昵称
    public bool ChangeName(string newName)
    {
        // String != compares contents, so an equal string from a different instance still clears
        // the field.
        if (name == null || name != newName)
        {
            name = newName;
        }
        else 
        {
            name = null;
        }

        return name != null;
    }

    //玩家头像
    public bool ChangeIcon(int newIcon)
    {
        // A nullable field compared with a plain int: null never equals the new value, so an empty
        // field always takes it.
        if (icon == null || icon != newIcon)
        {
            icon = newIcon;
        }
        else
        {
            icon = null;
        }

        return icon != null;
    }

    //玩家手机imei号
    public bool ChangeIMEI(string newIMEI)
    {
        if (imei == null || imei != newIMEI)
        {
            imei = newIMEI;
        }
        else
        {
            imei = null;
        }

        return imei != null;
    }

    //玩家手机imsi
    public bool ChangeIMSI(string newIMSI)
    {
        if (imsi == null || imsi != newIMSI)
        {
            imsi = newIMSI;
        }
        else
        {
            imsi = null;
        }

        return imsi != null;
    }

    //技能点数
    public bool ChangeSkillPoint(int newSkillPoint)
    {
        // Equal skill points clear the field, so re-sending an unchanged total reports false.
        if (skillPoint == null || skillPoint != newSkillPoint)
        {
            skillPoint = newSkillPoint;
        }
        else
        {
            skillPoint = null;
        }

        return skillPoint != null;
    }

    //星级数
    public bool ChangeStarCount(int newStarCount)
    {
        if (starCount == null || starCount != newStarCount)
        {
            starCount = newStarCount;
        }
        else
        {
            starCount = null;
        }

        return starCount != null;
    }

    //过关认定书数
    public bool ChangeExamPassCount(int newPassCount)
    {
        if (examPassCount == null || examPassCount != newPassCount)
        {
            examPassCount = newPassCount;
        }
        else
        {
            examPassCount = null;
        }

        return examPassCount != null;
    }

    //金币数
    public bool ChangeCoinCount(int newCoinCount)
    {
        // Same rule for coins: only a new or changed count survives the call.
        if (coinCount == null || coinCount != newCoinCount)
        {
            coinCount = newCoinCount;
        }
        else
        {
            coinCount = null;
        }

        return coinCount != null;
    }

    //氮气数
    public bool ChangeN2OCount(int newN2OCount)
    {
        if (n2oCount == null || n2oCount != newN2OCount)
        {
            n2oCount = newN2OCount;
        }
        else
        {
            n2oCount = null;
        }

        return n2oCount != null;
    }

    //已解锁赛车
    public bool ChangeCarIDs(int[] newCarIDs)
    {
        // ArrayEquals is order-sensitive and false when either side is null. So {1,2} against
        // {2,1} stores the new array. A null newCarIDs replaces a stored array with null and
        // returns false.
        if (carIds == null || !ArrayEquals(carIds, newCarIDs))
        {
            // The caller's array is stored by reference, so later edits to that array show up
            // here.
            carIds = newCarIDs;
        }
        else
        {
            carIds = null;
        }

        return carIds != null;
    }

    //已解锁车漆
    public bool ChangePaintIDs(int[] newPaintIDs)
    {
        // Same comparison as ChangeCarIDs, applied to paint ids.
        if (paintIds == null || !ArrayEquals(paintIds, newPaintIDs))
        {
            paintIds = newPaintIDs;
        }
        else
        {
            paintIds = null;
        }

        return paintIds != null;
    }

    //财富值
    public bool ChangeWealth(int newWealth)
    {
        if (wealth == null || wealth != newWealth)
        {
            wealth = newWealth;
        }
        else
        {
            wealth = null;
        }

        return wealth != null;
    }

    //短信已付费次数
    public bool ChangeSMSPay(int newSMSPay)
    {
        if (smsPay == null || smsPay != newSMSPay)
        {
            smsPay = newSMSPay;
        }
        else
        {
            smsPay = null;
        }

        return smsPay != null;
    }

    //第三方已付费次数
    public bool ChangeThirdPay(int newThirdPay)
    {
        if (thirdPay == null || thirdPay != newThirdPay)
        {
            thirdPay = newThirdPay;
        }
        else
        {
            thirdPay = null;
        }

        return thirdPay != null;
    }

    //硬件ID
    public bool ChangeMac(string newMac)
    {
        // Hardware id follows the same string rule as ChangeName.
        if (mac == null || mac != newMac)
        {
            mac = newMac;
        }
        else
        {
            mac = null;
        }

        return mac != null;
    }

    //手机卡ID
    public bool ChangeGsm(string newGsm)
    {
        if (gsm == null || gsm != newGsm)
        {
            gsm = newGsm;
        }
        else
        {
            gsm = null;
        }

        return gsm != null;
    }

    //客户端版本
    public bool ChangeVersion(int newVer)
    {
        // Passing the version already held clears ver and returns false.
        if (ver == null || ver != newVer)
        {
            ver = newVer;
        }
        else
        {
            ver = null;
        }

        return ver != null;
    }
	#endregion
	
    #region "Save/Load"
    /// <summary>
    /// Each field goes under its own OL_ key. phonenum, sign, umengChannel and wmChannel are
    /// neither written here nor read by Load. Null values are passed straight to OnlineSettings.
    /// </summary>
    public void Save()
    {
        OnlineSettings.SetIntProperty("OL_USERID", id);
        OnlineSettings.SetStringProperty("OL_USERNAME", name);
        OnlineSettings.SetIntProperty("OL_ICON", icon);
        OnlineSettings.SetStringProperty("OL_IMEI", imei);
        OnlineSettings.SetStringProperty("OL_IMSI", imsi);
        OnlineSettings.SetIntProperty("OL_SKILLPOINT", skillPoint);
        OnlineSettings.SetIntProperty("OL_STARCOUNT", starCount);
        OnlineSettings.SetIntProperty("OL_EXAMPASSCOUNT", examPassCount);
        OnlineSettings.SetIntProperty("OL_COINCOUNT", coinCount);
        OnlineSettings.SetIntProperty("OL_N2OCOUNT", n2oCount);
        OnlineSettings.SetIntProperty("OL_SMSPAY", smsPay);
        OnlineSettings.SetIntProperty("OL_THIRDPAY", thirdPay);
        //int[] to string(1,2,3)
        OnlineSettings.SetStringProperty("OL_CARIDS", FormatINTArray(carIds));
        OnlineSettings.SetStringProperty("OL_PAINTIDS", FormatINTArray(paintIds));
        OnlineSettings.SetIntProperty("OL_WEALTH", wealth);
        OnlineSettings.SetStringProperty("OL_MAC", mac);
        OnlineSettings.SetStringProperty("OL_GSM", gsm);
        OnlineSettings.SetIntProperty("OL_VER", ver);
    }

    public void Load()
    {        
        // id comes from OnlineSettings.UserID, not from GetIntProperty with the OL_USERID key that
        // Save writes to.
        id = OnlineSettings.UserID;
        name = OnlineSettings.GetStringProperty("OL_USERNAME");
        icon = OnlineSettings.GetIntProperty("OL_ICON");
        imei = OnlineSettings.GetStringProperty("OL_IMEI");
        imsi = OnlineSettings.GetStringProperty("OL_IMSI");
        skillPoint = OnlineSettings.GetIntProperty("OL_SKILLPOINT");
        starCount = OnlineSettings.GetIntProperty("OL_STARCOUNT");
        examPassCount = OnlineSettings.GetIntProperty("OL_EXAMPASSCOUNT");
        coinCount = OnlineSettings.GetIntProperty("OL_COINCOUNT");
        n2oCount = OnlineSettings.GetIntProperty("OL_N2OCOUNT");
        smsPay = OnlineSettings.GetIntProperty("OL_SMSPAY");
        thirdPay = OnlineSettings.GetIntProperty("OL_THIRDPAY");
        //string to int[]
        carIds = ToINTArray(OnlineSettings.GetStringProperty("OL_CARIDS"));
        paintIds = ToINTArray(OnlineSettings.GetStringProperty("OL_PAINTIDS"));
        wealth = OnlineSettings.GetIntProperty("OL_WEALTH");
        mac = OnlineSettings.GetStringProperty("OL_MAC");
        gsm = OnlineSettings.GetStringProperty("OL_GSM");
        ver = OnlineSettings.GetIntProperty("OL_VER");
    }

    #endregion


    #region "Format"
    /// <summary>
    /// Joins with commas and no spaces, so {3,7,12} becomes "3,7,12"; a null array is stored as
    /// null.
    /// </summary>
    private string FormatINTArray(int[] arr)
    {
        if (arr == null)
        {
            return null;
        }

        // Seeding with the first element keeps the string free of a leading comma.
        string result = arr[0].ToString();
        for (int i = 1; i < arr.Length; ++i )
        {
            result = result + "," + arr[i];
        }

        return result;
    }

    /// <summary>
    /// Reverses FormatINTArray: "3,7,12" splits into three pieces and parses to {3,7,12}. int.Parse
    /// throws FormatException on any piece that is not an integer, so the stored string must keep
    /// this shape.
    /// </summary>
    private int[] ToINTArray(string data)
    {
        if (data == null)
        {
            return null;
        }

        string[] arr = data.Split(',');

        int[] result = new int[arr.Length];
        for (int i = 0; i < arr.Length; ++i )
        {
            result[i] = int.Parse(arr[i]);
        }

        return result;
    }

    /// <summary>
    /// True only when both arrays exist, have the same length and match at every position.
    /// </summary>
    private bool ArrayEquals(int[] arr1, int[] arr2)
    {
        if (arr1 == null || arr2 == null || arr1.Length != arr2.Length)
        {
            return false;
        }

        for (int i = 0; i < arr1.Length; ++i )
        {
            if (arr1[i] != arr2[i])
            {
                return false;
            }
        }

        return true;
    }
#endregion
}
