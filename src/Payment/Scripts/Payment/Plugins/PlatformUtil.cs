/*
 * Static helpers over one PlatformInterface, which Instance creates lazily as PlatformAndroid and
 * reuses on every later call. Most methods pass their arguments to it unchanged. A few add
 * fallbacks (version, model, hero name), build keys for online parameters, parse online switch and
 * date strings, or match the main channel ID against PlatformConstant.UCChannelArray. Some ad and
 * more-games helpers answer fixed values without consulting Instance.
 */
using System;
using UnityEngine;
public class PlatformUtil
{
    /// <summary>
    /// Taken from Payment.PayWayEnum values, so these plugin IDs follow that enum.
    /// </summary>
    public const int PLUGIN_ID_OPPO = (int)Payment.PayWayEnum.OP;
    public const int PLUGIN_ID_VIVO = (int)Payment.PayWayEnum.VV;

    /// <summary>
    /// Assigned only by Instance, so it is null until the first access.
    /// </summary>
    private static PlatformInterface platformImp;

    public static PlatformInterface Instance
    {
        get
        {
            // There is no platform check here: PlatformAndroid is created even in the editor, and
            // later calls return the same object.
            if (platformImp == null)
            {
                platformImp = new PlatformAndroid();
            }
            return platformImp;
        }
    }

    public static string GetModel()
    {

        return Instance.Sys_GetModel();
    }


    public static string GetVersionName()
    {
        string versionName = Instance.Sys_GetVersionName();
        // Null or empty text falls back to "1.0.00"; any other text, such as PlatformAndroid's
        // "1.0", is returned as is.
        if (!string.IsNullOrEmpty(versionName))
        {
            return versionName;
        }
        return "1.0.00";
    }


    public static string GetIMSI()
    {

        return Instance.Sys_GetIMSI();
    }

    public static void CopyText(string text)
    {
        Instance.Sys_CopyText(text);
    }

    public static void Comment()
    {
        Instance.Sys_Comment();
    }

    public static void CallPhone(string number)
    {
        Instance.Sys_CallPhone(number);
    }

    public static bool NeedShowMoreGames()
    {
        // Answers a fixed false without consulting Instance; ShowMoreGames below likewise does
        // nothing.
        return false;
    }

    public static void ShowMoreGames()
    {
    }

    public static bool ExitExtra()
    {
        return Instance.Pay_Exit();
    }

    // 埋点
    public static void OnEvent(string eventId, string label)
    {
        Instance.UMeng_OnEvent(eventId, label);
    }

    public static void ShowFeedBack()
    {
    }
    // 关卡数据
    public static void StartLevel(string level)
    {
        Instance.UMeng_StartLevel(level);
    }
    public static void FailLevel(string level)
    {
        Instance.UMeng_FailLevel(level);
    }
    public static void FinishLevel(string level)
    {
        Instance.UMeng_FinishLevel(level);
    }
    public static void SetPlayerLevel(int level)
    {
        Instance.UMeng_SetPlayerLevel(level);
    }
    // 支付统计
    public static void Pay(double money, double coin)
    {
        Instance.UMeng_Pay(money, coin, (int)Payment.GetPaySource());
    }

    public static void Pay(double money, string item, int number, double price)
    {
        Instance.UMeng_Pay(money, item, number, price, (int)Payment.GetPaySource());
    }

    public static void Buy(string item, int number, double price)
    {
        Instance.UMeng_Buy(item, number, price);
    }

    public static void Use(string item, int number, double price)
    {
        Instance.UMeng_Use(item, number, price);
    }

    public static void Bonus(String item, int num, double price, int trigger)
    {
        Instance.UMeng_Bonus(item, num, price, trigger);
    }

    public static void Resume()
    {
    }

    public static void Pause()
    {
    }

    public static void FlushData()
    {
        Instance.UMeng_FlushData();
    }
    // 在线参数
    public static string GetConfigParams(string key, bool appendChannel)
    {
        // The main channel ID is joined with "#": key "switch_demo" and channel "editor" become
        // "switch_demo#editor", and an empty channel gives "switch_demo#".
        if (appendChannel)
        {
            key = key + "#" + Instance.Pay_GetUMengMainChannelID();
        }
        return Instance.UMeng_GetConfigParams(key);
    }

    public static string GetChannelId()
    {
        return Instance.Pay_GetUMengChannelID();
    }

    public static string GetMainChannelId()
    {
        return Instance.Pay_GetUMengMainChannelID();
    }
    // 支付渠道
    public static int GetPayWay()
    {
        return Instance.Pay_GetActivePluginID();
    }
    // 其他
    public static string GetDefaultHeroName()
    {
        string text = PlatformUtil.GetModel();
        if (string.IsNullOrEmpty(text))
        {
            return "Hero";
        }
        // Models longer than 8 characters keep only their first 6 plus "..", so the result never
        // exceeds 8 characters; "simulator2" becomes "simula..". Models of 8 characters or fewer
        // are returned whole.
        if (text.Length > 8)
        {
            return text.Substring(0, 6) + "..";
        }
        return text;
    }

    public static string GetPhoneModel()
    {
        string model = PlatformUtil.GetModel();
        if (!string.IsNullOrEmpty(model))
        {
            return model;
        }
        return "unknown";
    }

    public static bool NeedVerifyMono2()
    {
        // A missing or empty parameter yields true; HandleOnlineSwitch decides every other value.
        return HandleOnlineSwitch(UMengConstant.GetConfigParams("switch_protect", false), true);
    }

    public static bool NeedShowGiftStart()
    {
        return HandleOnlineSwitch(UMengConstant.GetConfigParams("switch_gift_start", false), false);
    }
    // 转换开关
    private static bool HandleOnlineSwitch(string val, bool defaultVal)
    {
        if (!string.IsNullOrEmpty(val))
        {
            // Spaces are removed and the text lowercased before comparing, so " ON " counts as
            // "on".
            val = val.Replace(" ", string.Empty);
            val = val.ToLower();
            // "on" gives true and "off" gives false. Any other non-empty text gives the opposite
            // of defaultVal, so "yes" with defaultVal true returns false.
            return val.Equals("on") || (!val.Equals("off") && !defaultVal);
        }
        
        return defaultVal;
    }

    public static DateTime? GetOnlineDemoTime()
    {
        string text = UMengConstant.GetConfigParams("switch_demo", true);
        if (!string.IsNullOrEmpty(text))
        {
            // The value is read as year_month_day, three '_'-separated integers. Fewer than three
            // parts, or a non-numeric part, throws inside the try and gives null.
            string[] array = text.Split(new char[]
            {
                '_'
            });
            int year = 0;
            int month = 0;
            int day = 0;
            try
            {
                year = int.Parse(array[0]);
                month = int.Parse(array[1]);
                day = int.Parse(array[2]);
            }
            catch (Exception)
            {
                return null;
            }
            // Any parts after the third are ignored.
            return new DateTime(year, month, day);
        }
        return null;
    }
    // uc渠道
    public static bool IsUCChannel()
    {
        string mainChannelId = PlatformUtil.GetMainChannelId();
        // IDs that don't start with "MM_" skip the array scan; a match must equal an entry
        // exactly, case included.
        if (mainChannelId.StartsWith("MM_"))
        {
            string[] uCChannelArray = PlatformConstant.UCChannelArray;
            for (int i = 0; i < uCChannelArray.Length; i++)
            {
                string text = uCChannelArray[i];
                if (mainChannelId.Equals(text))
                {
                    return true;
                }
            }
        }
        return false;
    }

    public static bool DonotShowAds()
    {
        return true;
    }

    public static void QX_ShowInterstitial()
    {
    }

    public static void QX_ShowInterstitial(string page)
    {
    }

    public static bool QX_HasVideo()
    {
        return false;
    }

    public static void QX_ShowVideo(Action<string> callback)
    {
    }

    public static void QX_ShowInterstitialGift()
    {
    }

    public static bool QX_HasInterstitialGift()
    {
        return false;
    }

    public static void QX_SetLevel(int level)
    {
        PlatformUtil.Instance.QX_SetLevel(level);
    }

    public static void QX_SetHomeShowInterstitial(bool show)
    {
        PlatformUtil.Instance.QX_SetHomeShowInterstitial(show);
    }
}
