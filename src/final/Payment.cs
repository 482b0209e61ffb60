/*
 * Static entry point for in-app payments. Pay maps a buy ID to a pay point, stores the caller's
 * callback, and dispatches to the plugin chosen by the platform's pay way, or to Pay_Editor when
 * real payment is off. The outcome returns through CallPayResult, which clears the callback and,
 * on success, adds the amount to persisted per-route totals. All state is static: the stored
 * callback doubles as the "paying" flag, and the cached plugin is rebuilt when the platform
 * reports a different pay way.
 */
using System;
using UnityEngine;

public class Payment
{
	/// <summary>
	/// CreatePayPlugin maps every listed value except SK, DL, BD and PL to its own plugin; those
	/// four and any unlisted number fall back to Pay_Editor.
	/// </summary>
	public enum PayWayEnum
	{
		FR = 0,
		MM = 1,
		CU = 2,
		CT = 4,
		CM = 8,
		SK = 0x10,
		DL = 0x20,
		QH = 0x40,
		BD = 0x80,
		AL = 0x100,
		WX = 0x200,
		XM = 0x400,
		AZ = 0x800,
		OP = 0x1000,
		UC = 0x2000,
		PL = 0x4000,
		VV = 0x8000,
		GN = 0x10000,
		GG = 0x20000,
		PY = 0x40000,
		IN = 0x80000,
		AP = 0x40000000
	}

	public enum UMengPaySource
	{
		AppStore = 1,
		Alipay,
		NetBank,
		CaiFuTong,
		MM,
		CU,
		CT,
		Paypal,
		Source20 = 20,
		USER_Editor,
		USER_Free,
		USER_Qihoo,
		USER_CM,
		USER_ZYF,
		USER_KY,
		USER_XIAOMI,
		USER_ANZHI,
		USER_OPPO,
		USER_INTOUCH
	}

	public enum Channel
	{
		MM = 1,
		DADIANKA = 256,
		NEWSTAR = 512,
		QIANGZUAN = 2048
	}

	public delegate void PayResultDelegate(bool isSuccess, int code);

	public const string TAG = "Payment";

	public const string VAL_RESULT_SUCCESS = "success";

	public const int PAY_LIMITED_IN24HOURS = 1000;

	private const string KEY_PAYED_SMS = "KEY_PAYED_SMS";

	private const string KEY_PAYED_3RD = "KEY_PAYED_3RD";

	private const string KEY_SMS_PAY_DISABLED = "KEY_SMS_PAY_DISABLED_3RD";

	/// <summary>
	/// Raw pay way as last read by CurrentPayWay; plugin creation and UpdatePayedRMB use this
	/// cached value.
	/// </summary>
	private static int payWay;

	private static int currentPayPluginID;

	private static AbstractPayPlugin payPlugin;

	private static int currentPayPoint;

	private static Payment.PayResultDelegate currentCallback;

	private static string channelName;

	private static bool bIsSuccess;

	private static int mCode;

	/// <summary>
	/// Realtime of the last direct plugin call, reset to 0 by the other Pay paths and by
	/// CallPayResult; CancelPay measures elapsed time from it.
	/// </summary>
	private static float lastPaytime;

	private static string wmChannelID;

	private static string imei;

	private static string VAL_SWITCH_3RD;

	public static int current3rdPayID;

	private static AbstractPayPlugin CreatePayPlugin(int payWay)
	{
		Payment.PayWayEnum payWayEnum = (Payment.PayWayEnum)payWay;
		// The enum name becomes PayWayFormat for analytics; an undefined value yields its number
		// as text.
		Payment.channelName = payWayEnum.ToString();
		Debug.Log("CREATE PLUGIN:" + payWay + "=" + Payment.channelName);
		switch (payWayEnum)
		{
		case Payment.PayWayEnum.FR:
			return new PayAnd_FREE();
		case Payment.PayWayEnum.MM:
			return new PayAnd_MM();
		case Payment.PayWayEnum.CU:
			return new PayAnd_CU();
		case Payment.PayWayEnum.CT:
			return new PayAnd_CT();
		case Payment.PayWayEnum.CM:
			return new PayAnd_CM();
		case Payment.PayWayEnum.AP:
			return new PayIOS_Appstore();
		case Payment.PayWayEnum.QH:
			return new PayAnd_QIHOO();
		case Payment.PayWayEnum.AL:
			return new PayAnd_ALIPAY();
		case Payment.PayWayEnum.WX:
			return new PayAnd_WEIXIN();
		case Payment.PayWayEnum.XM:
			return new PayAnd_XIAOMI();
		case Payment.PayWayEnum.AZ:
			return new PayAnd_AZ();
		case Payment.PayWayEnum.OP:
			return new PayAnd_Oppo();
		case Payment.PayWayEnum.VV:
			return new PayAnd_Vivo();
		case Payment.PayWayEnum.UC:
			return new PayAnd_UC();
		case Payment.PayWayEnum.GN:
			return new PayAnd_Gionee();
		case Payment.PayWayEnum.PY:
			return new PayAnd_PY();
		case Payment.PayWayEnum.IN:
			return new PayAnd_Intouch();
		case Payment.PayWayEnum.GG:
			return new PayAnd_GooglePlay();
		default:
			return new Pay_Editor();
		}
	}

	public static void Pay(int buyId, Payment.PayResultDelegate callback, int? data = null)
	{
		Payment.currentPayPoint = PaymentSettings.GetPayPointFromBuyID(buyId);
		Payment.Log(Payment.TAG, string.Concat(new object[]
		{
			"current paypoint:",
			buyId,
			" => ",
			Payment.currentPayPoint,
			",coin:",
			GameSettings.CountCoin
		}));
		UMengConstant.OnEvent("Pay", string.Format("{0}_PayStart_{1}", BuyInfoModel.getCurrentPayInfo().GID, Payment.PayWayFormat));
		Payment.currentCallback = callback;
		// Only the real, non-RIA path records lastPaytime and returns early. The RIA path calls
		// the plugin later from OnRequestWIFIResult, and both remaining paths fall through to
		// reset lastPaytime to 0.
		if (Constant.isRealPay)
		{
			if (Payment.IsRIAChannel())
			{
				// The same handler is passed for both outcomes, so the plugin is called whether or
				// not the passport request succeeds.
				RIA.instance.RequestWIFIPassport(new Constant.VoidVoidDelegate(Payment.OnRequestWIFIResult), new Constant.VoidVoidDelegate(Payment.OnRequestWIFIResult));
			}
			else
			{
				Payment.lastPaytime = Time.realtimeSinceStartup;
				Payment.PayPlugin.Pay(Payment.currentPayPoint);
				return;
			}
		}
		else
		{
			new Pay_Editor().Pay(Payment.currentPayPoint);
		}
		Payment.lastPaytime = 0f;
	}

	private static void OnRequestWIFIResult()
	{
		Payment.PayPlugin.Pay(Payment.currentPayPoint);
	}

	public static string GetWMChannelID()
	{
		// Fetched from the platform on first use and cached; a null result is fetched again on the
		// next call.
		if (Payment.wmChannelID == null)
		{
			Payment.wmChannelID = PlatformUtil.Instance.Pay_GetWMChannelID();
		}
		return Payment.wmChannelID;
	}

	public static bool IsRIAChannel()
	{
		return Payment.GetWMChannelID().StartsWith("572");
	}

	public static void CallPayResult(bool isSuccess, int code)
	{
		Payment.lastPaytime = 0f;
		// The callback is taken and cleared before it runs, so IsPaying is already false inside
		// it, and a Pay started from the callback keeps its new callback.
		Payment.PayResultDelegate payResultDelegate = Payment.currentCallback;
		Payment.currentCallback = null;
		Payment.Log(Payment.TAG, "before callback:" + payResultDelegate + ",coin:" + GameSettings.CountCoin);
		if (isSuccess)
		{
			Payment.UpdatePayedRMB();
		}
		payResultDelegate(isSuccess, code);
	}

	private static void UpdatePayedRMB()
	{
		int currency = BuyInfoModel.getCurrentPayInfo().Currency;
		// Pay ways 1, 2, 4 and 8 count as SMS; 0 and every other value count as third-party. For
		// example, 600 paid via pay way 0x200 adds 600 to CurrencyPayedBy3RD.
		int num = Payment.payWay;
		if (num != 0)
		{
			if (num == 1 || num == 8 || num == 2 || num == 4)
			{
				Payment.CurrencyPayedBySMS += currency;
			}
			else
			{
				Payment.CurrencyPayedBy3RD += currency;
			}
		}
		else
		{
			Payment.CurrencyPayedBy3RD += currency;
		}
		if (PlatformUtil.DonotShowAds())
		{
			PlatformUtil.QX_SetHomeShowInterstitial(false);
		}
		Debug.Log("UpdatePayedRMB ================= " + Payment.CurrencyPayedBy3RD);
		// For channel IDs 1017 and 1010, a comma-separated record (time, channel, the
		// PayPointInfo_MM entry for the current pay point, amount, operator name, IMEI) is sent as
		// a CPS event. The IMEI is read once and cached.
		if (Payment.GetWMChannelID().Equals("1017") || Payment.GetWMChannelID().Equals("1010"))
		{
			if (Payment.imei == null)
			{
				Payment.imei = PlatformUtil.Instance.Sys_GetIMEI();
			}
			string text = string.Format(",{0},{1},{2},{3},{4},MM_APP_ID,{5},", new object[]
			{
				System.DateTime.Now,
				Payment.GetWMChannelID(),
				PaymentSettings.PayPointInfo_MM[PaymentSettings.GetPayPointFromBuyID(BuyInfoModel.getCurrentPayInfo().Id)],
				currency,
				Payment.GetOperatorName(),
				Payment.imei
			});
			PlatformUtil.Instance.MM_OnEvent("CPS", text);
		}
	}

	private static string GetOperatorName()
	{
		// The label depends on the plugin ID last built: 2 and 4 each have their own, and every
		// other ID gets the third.
		switch (Payment.currentPayPluginID)
		{
		case 2:
			return "联通";
		case 4:
			return "电信";
		default:
			return "移动";
		}
	}

	/// <summary>
	/// Running totals are stored in PlayerPrefs and read as 0 until first written.
	/// </summary>
	public static int CurrencyPayedBySMS
	{
		get
		{
			return PlayerPrefs.GetInt("KEY_PAYED_SMS", 0);
		}
		set
		{
			PlayerPrefs.SetInt("KEY_PAYED_SMS", value);
		}
	}

	public static int CurrencyPayedBy3RD
	{
		get
		{
			return PlayerPrefs.GetInt("KEY_PAYED_3RD", 0);
		}
		set
		{
			PlayerPrefs.SetInt("KEY_PAYED_3RD", value);
		}
	}

	public static int SMSPayDisabled
	{
		get
		{
			return PlayerPrefs.GetInt(Payment.KEY_SMS_PAY_DISABLED, 0);
		}
		set
		{
			PlayerPrefs.SetInt(Payment.KEY_SMS_PAY_DISABLED, value);
		}
	}

	public static bool NeedChangePayWay()
	{
		// The plugin ID is a bit mask; the first match in the order 256, 512, 2048, 1024, 32768
		// becomes current3rdPayID. If no bit matches, the previous value is kept.
		int current3rdPayID = PlatformUtil.Instance.Pay_GetPluginID();
		if ((current3rdPayID & 256) > 0)
		{
			Payment.current3rdPayID = 256;
		}
		else if ((current3rdPayID & 512) > 0)
		{
			Payment.current3rdPayID = 512;
		}
		else if ((current3rdPayID & 2048) > 0)
		{
			Payment.current3rdPayID = 2048;
		}
		else if ((current3rdPayID & 1024) > 0)
		{
			Payment.current3rdPayID = 1024;
		}
		else if ((current3rdPayID & 32768) > 0)
		{
			Payment.current3rdPayID = 32768;
		}
		Payment.Log(Payment.TAG, string.Concat(new object[]
		{
			"pluginID:",
			current3rdPayID,
			", 3RD:",
			Payment.current3rdPayID
		}));
		// A switch is considered only when bits other than the chosen one are also set; for
		// example, mask 513 picks 512, and 513 > 512. The remote value is fetched once and cached.
		// An empty value, or 512 without its app installed, is stored as "0", and only "1" means
		// switch.
		if (Payment.current3rdPayID != 0 && current3rdPayID > Payment.current3rdPayID)
		{
			if (Payment.VAL_SWITCH_3RD == null)
			{
				string text = "switch_3rd#" + PlatformUtil.Instance.Pay_GetWMChannelID();
				Payment.VAL_SWITCH_3RD = PlatformUtil.Instance.UMeng_GetConfigParams(text);
				Payment.Log(Payment.TAG, "NeedChangePayWay:" + text + ", ==" + Payment.VAL_SWITCH_3RD);
				if (string.IsNullOrEmpty(Payment.VAL_SWITCH_3RD) || (Payment.current3rdPayID == 512 && !Payment.Is3rdApplicationExists()))
				{
					Payment.VAL_SWITCH_3RD = "0";
				}
			}
			return Payment.VAL_SWITCH_3RD.Equals("1");
		}
		return false;
	}

	public static bool Is3rdApplicationExists()
	{
		// 512 and 256 depend on a specific app being installed, 2048 and 1024 always pass, and any
		// other value, including 32768 and 0, fails.
		if (Payment.current3rdPayID == 512)
		{
			return PlatformUtil.Instance.Sys_CheckAppInstalled("com.tencent.mm");
		}
		if (Payment.current3rdPayID == 256)
		{
			return PlatformUtil.Instance.Sys_CheckAppInstalled("com.eg.android.AlipayGphone");
		}
		if (Payment.current3rdPayID == 2048)
		{
			return true;
		}
		if (Payment.current3rdPayID == 1024)
		{
			return true;
		}
		return false;
	}

	public static bool SetActivePlugin(int id)
	{
		return PlatformUtil.Instance.Pay_SetActivePlugin(id);
	}

	public static bool NeedShowConfirmDialog()
	{
		return Payment.PayPlugin.ShowConfirmDialog();
	}

	public static int CurrentPayPoint
	{
		get
		{
			return Payment.currentPayPoint;
		}
	}

	public static Payment.PayResultDelegate CurrentCallBack
	{
		get
		{
			return Payment.currentCallback;
		}
	}

	public static int CurrentPayWay
	{
		get
		{
			// Each read refreshes payWay from the platform.
			Payment.payWay = PlatformUtil.GetPayWay();
			return Payment.payWay;
		}
	}

	public static Payment.UMengPaySource GetPaySource()
	{
		return Payment.PayPlugin.GetUMengPaySource();
	}

	public static string PayWayFormat
	{
		get
		{
			return Payment.channelName;
		}
	}

	public static AbstractPayPlugin PayPlugin
	{
		get
		{
			// Compares against CurrentPayWay, which refreshes payWay; when no plugin exists yet,
			// that comparison is skipped and the plugin is built from payWay as last stored.
			if (Payment.payPlugin == null || Payment.currentPayPluginID != Payment.CurrentPayWay)
			{
				Payment.payPlugin = Payment.CreatePayPlugin(Payment.payWay);
				Payment.currentPayPluginID = Payment.payWay;
			}
			return Payment.payPlugin;
		}
	}

	public static bool IsChinaTelecom()
	{
		return Payment.CurrentPayWay == 4;
	}

	public static void Log(string tag, string msg)
	{
		PlatformUtil.Instance.Pay_Log(tag, msg);
	}

	public static bool HasRMBPayPoint(int shopinfoID)
	{
		int payPointFromBuyID = PaymentSettings.GetPayPointFromBuyID(shopinfoID);
		// A negative pay point means the buy ID has no real-money pay point; otherwise the plugin
		// decides.
		return payPointFromBuyID >= 0 && Payment.PayPlugin.IsValidPayPoint(payPointFromBuyID);
	}

	public static bool IsPaying()
	{
		return Payment.currentCallback != null;
	}

	public static bool CancelPay()
	{
		// Refuses to cancel within 5 seconds of a direct plugin call; at 2.5 seconds, the toast
		// shows (int)(6 - 2.5) = 3. After that window, any pending callback receives the Cancelled
		// code -100000000.
		float num = Time.realtimeSinceStartup - Payment.lastPaytime;
		if (num < 5f)
		{
			Payment.Log(Payment.TAG, "pay in 5sec");
			ToastWidget.Toast(string.Format(i18n.GetString(28), (int)(6f - num)));
			return false;
		}
		if (Payment.currentCallback != null)
		{
			Payment.Log(Payment.TAG, "callback is not null");
			Payment.CallPayResult(false, -100000000);
		}
		return true;
	}
}
