/*
 * Android implementation of PlatformInterface in which ordering is the only call that reaches
 * native code: Pay_Order forwards its four strings to the static Java method "order" of
 * com.payment.PayManager. Every other member returns a fixed value or does nothing, so queries
 * give empty strings, false or 0. PlatformUtil.Instance creates this class on first use, so these
 * values are what PlatformUtil's helpers receive.
 */
using UnityEngine;
public class PlatformAndroid : PlatformInterface
{
	private static AndroidJavaClass UMeng;

	private static AndroidJavaClass PluginUtils;

	/// <summary>
	/// Filled in by Pay_Order on first use and reused for every later order.
	/// </summary>
	private static AndroidJavaClass PayManager;

	private static AndroidJavaClass UnityActivity;

	private static AndroidJavaClass UData;

	static PlatformAndroid()
	{
	}

	public string Sys_GetModel()
	{
		// An empty model makes PlatformUtil.GetDefaultHeroName return "Hero" and GetPhoneModel
		// return "unknown".
		return "";
	}

	public string Sys_GetVersionName()
	{
		// Not empty, so PlatformUtil.GetVersionName returns "1.0" as is instead of its "1.0.00"
		// fallback.
		return "1.0";
	}

	public string Sys_GetIMSI()
	{
		return "";
	}

	public string Sys_GetIMEI()
	{
		return "";
	}

	public string Sys_GetMAC()
	{
		return "";
	}

	public string Sys_GetGSM()
	{
		return "";
	}

	public string Sys_GetPhoneNumber()
	{
		return "";
	}

	public void Sys_CopyText(string text)
	{
	}

	public void Sys_CallPhone(string number)
	{
	}

	public void Sys_ShowTextEditor(int maxLength)
	{
	}

	public void Sys_Comment()
	{
	}

	public void Sys_Vibrate(int ms)
	{
	}

	public long Sys_ElapsedRealTime()
	{
		return 0L;
	}

	public bool Sys_CheckAppInstalled(string packageName)
	{
		return true;
	}

	public string Sys_GetSign()
	{
		return "";
	}

	public void Push_SetUserName(string name)
	{
	}

	public void Push_SetArchiveIndex(int index)
	{
	}

	public void Push_SetNeedPush(bool needPush)
	{
	}

	public void Push_SetSigninType(string type)
	{
	}

	public void Push_SetSigninCount(int count)
	{
	}

	public void Push_Signin()
	{
	}

	public bool Push_LaunchedFromPush()
	{
		return false;
	}

	public int Pay_GetPluginID()
	{
		return 0;
	}

	public int Pay_GetActivePluginID()
	{
		// PlatformUtil.GetPayWay returns this value, so it reads 0.
		return 0;
	}

	public bool Pay_SetActivePlugin(int id)
	{
		return false;
    }

    public void Pay_Order(string arg1, string arg2 = "", string arg3 = "", string arg4 = "")
	{
		// The null-coalescing assignment creates the Java class handle once; later orders reuse
		// it.
		PayManager = PayManager ?? new AndroidJavaClass("com.payment.PayManager");
		// The four arguments reach Java in this order, and callers fill the ones they don't use
		// with empty strings; the Xiaomi and App Store plugins, for example, send only the pay
		// point entry.
		PayManager.CallStatic("order", arg1, arg2, arg3, arg4);
	}
	public bool Pay_getSettingMoreGames()
	{
		return false;
	}

	public bool Pay_getSettingSDKExit()
	{
		return false;
	}

	public void Pay_ShowMoreGames()
	{
	}

	public bool Pay_Exit()
	{
		return false;
	}

	public string Pay_GetUMengMainChannelID()
	{
		// With an empty main channel ID, PlatformUtil.GetConfigParams(key, true) looks up "key#",
		// and IsUCChannel is false because "" does not start with "MM_".
		return "";
	}

	public string Pay_GetUMengChannelID()
	{
		return "";
	}

	public void Pay_Log(string tag, string msg)
	{
	}

	public bool Pay_PostLog()
	{
		return false;
	}

	public void Pay_RestorePurchases()
	{
	}

	public string Pay_GetWMChannelID()
	{
		return "";
	}

	public void Pay_OnGamePause()
	{
	}

	public string Pay_GetMissOrder()
	{
		return "";
	}

	public string Pay_GetProductInfo()
	{
		return "";
	}

	public void AdjustEvent(string eventId)
	{
	}

	public void MM_OnEvent(string eventId, string label)
	{
	}

	public void UMeng_OnEvent(string eventId, string label)
	{
        
	}

	public void UMeng_ShowFeedBack()
	{
	}

	public void UMeng_StartLevel(string level)
	{
	}

	public void UMeng_FailLevel(string level)
	{
	}

	public void UMeng_FinishLevel(string level)
	{
	}

	public void UMeng_Pay(double money, double coin, int source)
	{
	}

	public void UMeng_Pay(double money, string item, int number, double price, int source)
	{
	}

	public void UMeng_Buy(string item, int number, double price)
	{
	}

	public void UMeng_Use(string item, int number, double price)
	{
	}

	public void UMeng_Bonus(string item, int num, double price, int trigger)
	{
	}

	public void UMeng_FlushData()
	{
	}

	public string UMeng_GetConfigParams(string key)
	{
		return "";
	}

	public void UMeng_SetPlayerLevel(int level)
	{
	}

	public void QX_ShowInterstitial()
	{
	}

	public void QX_ShowInterstitial(string page)
	{
	}

	public void QX_ShowBanner()
	{
	}

	public bool QX_HasBanner()
	{
		return false;
	}

	public void QX_HideBanner()
	{
	}

	public bool QX_HasVideo()
	{
		return false;
	}

	public void QX_ShowVideo()
	{
	}

	public bool QX_HasMore()
	{
		return false;
	}

	public void QX_ShowMore()
	{
	}

	public bool QX_HasNative()
	{
		return false;
	}

	public void QX_ShowNative()
	{
	}

	public void QX_HideNative()
	{
	}

	public void QX_ShowInterstitialGift()
	{
	}

	public bool QX_HasInterstitialGift()
	{
		return false;
	}

	public void QX_SetLevel(int level)
	{
	}

	public void QX_SetHomeShowInterstitial(bool show)
	{
	}
}
