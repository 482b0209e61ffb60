/*
 * App Store payment plugin: Pay orders the pay point's App Store entry through the platform, and
 * HandleFailedCode parses the failure string, returning 0 when it is empty or not a number.
 */
using System;
public class PayIOS_Appstore : AbstractPayPlugin
{
	public enum ErrorCodeEnum
	{
		Unknown = 0,
		ClientInvalid = 1,
		PaymentCancelled = 2,
		PaymentInvalid = 3,
		PaymentNotAllowed = 4,
		StoreProductNotAvailable = 5
	}

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_APPSTORE[payPointNum], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// Code 2 is ErrorCodeEnum.PaymentCancelled and becomes -100000000; other codes
				// pass through unchanged.
				if (num == 2)
				{
					return -100000000;
				}
				return num;
			}
			catch (Exception)
			{
			}
		}
		return num;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.AppStore;
	}
}
