/*
 * Receives a payment outcome string and closes every DialogLoading-tagged dialog. It then turns
 * the string into a success flag and an integer code, records analytics, and hands both to
 * Payment.CallPayResult, which fires the caller's callback. Any text after the first '#' is
 * interpreted by the plugin Payment.PayPlugin currently returns.
 */
using System;
using UnityEngine;

public class PayResult : MonoBehaviour
{
	public enum FailCodeEnum
	{
		NULL = 0,
		Cancelled = -100000000,
		LACK_COIN = -200000000
	}

	private static string TAG = "PayResult";

	private void Start()
	{
		// Keeps this receiver alive across scene loads, so results that arrive after a scene
		// change still reach it.
		UnityEngine.Object.DontDestroyOnLoad(this.gameObject);
	}

	public void onPayResult(string result)
	{
		Payment.Log(PayResult.TAG, "onPayResult entry:" + result + "coin:" + GameSettings.CountCoin);
		GameObject[] array = GameObject.FindGameObjectsWithTag("DialogLoading");
		for (int i = 0; i < array.Length; i++)
		{
			GameObject gameObject = array[i];
			gameObject.GetComponent<DialogLoadingController>().Close();
		}
		bool isSuccess = false;
		int num = 0;
		// Success is decided by the prefix alone; for example, "success#abc" passes "abc" to the
		// plugin, which can only suppress the analytics below.
		if (result.StartsWith("success"))
		{
			bool flag = true;
			if (result.Contains("#"))
			{
				string code = result.Substring(result.IndexOf('#') + 1);
				flag = Payment.PayPlugin.HandleSuccessCode(code);
			}
			// Analytics fire only when the plugin accepts the code and real payment is on;
			// otherwise only the first-charge flag is set. Currency / 100 is integer division, so
			// 599 is reported as 5.0.
			flag = (flag && Constant.isRealPay);
			if (flag)
			{
				UMengConstant.Pay((double)(BuyInfoModel.getCurrentPayInfo().Currency / 100), 1.0);
				UMengConstant.OnEvent("Pay", string.Format("{0}_PayOK_{1}", BuyInfoModel.getCurrentPayInfo().GID, Payment.PayWayFormat));
				if (GameSettings.IsCharged == -1)
				{
					UMengConstant.OnEvent("FirstPay", string.Format("{0}_{1}", string.Format("{0:d5}", GameSettings.MaxRaceLevelPassed), BuyInfoModel.getCurrentPayInfo().GID));
					GameSettings.Charged();
				}
			}
			else if (GameSettings.IsCharged == -1)
			{
				GameSettings.Charged();
			}
			isSuccess = true;
		}
		else
		{
			isSuccess = false;
			if (result.Contains("#"))
			{
				string code2 = result.Substring(result.IndexOf('#') + 1);
				num = Payment.PayPlugin.HandleFailedCode(code2);
				// -100000000 is FailCodeEnum.Cancelled and is logged as a cancel, not a failure.
				// Without a '#', num stays 0, and it is also 0 on success.
				if (num != -100000000)
				{
					UMengConstant.OnEvent("Pay", string.Format("{0}_PayFail_{1}", BuyInfoModel.getCurrentPayInfo().GID, Payment.PayWayFormat));
					UMengConstant.OnEvent(string.Format("PayFail_{0}", Payment.PayWayFormat), num.ToString());
				}
				else
				{
					UMengConstant.OnEvent("Pay", string.Format("{0}_PayCancel_{1}", BuyInfoModel.getCurrentPayInfo().GID, Payment.PayWayFormat));
				}
				UnityEngine.Debug.Log("code : " + code2 + "; failedCode : " + num);
			}
		}
		Payment.Log(PayResult.TAG, string.Concat(new object[]
		{
			"onPayResult entry:",
			isSuccess,
			", ",
			num,
			",coin:",
			GameSettings.CountCoin
		}));
		Payment.CallPayResult(isSuccess, num);
		Payment.Log(PayResult.TAG, string.Concat(new object[]
		{
			"onPayResult after:",
			isSuccess,
			", ",
			num,
			",coin:",
			GameSettings.CountCoin
		}));
	}
}
