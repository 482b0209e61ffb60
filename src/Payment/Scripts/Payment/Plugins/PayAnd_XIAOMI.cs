/*
 * Xiaomi payment plugin: Pay orders the pay point's Xiaomi entry through the platform,
 * HandleFailedCode turns the failure string into a number, and IsValidPayPoint rejects pay points
 * whose entry equals "NA".
 */
using System;
public class PayAnd_XIAOMI : AbstractPayPlugin
{
	public const int MI_XIAOMI_PAYMENT_ERROR_CANCEL = -12;

	public const int MI_XIAOMI_PAYMENT_ERROR_PAY_CANCEL = -18004;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_XM[payPointNum], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// Both cancel codes become -100000000, so "-18004" gives -100000000. Non-numeric
				// text throws before num is set, so it yields 0.
				if (num == -12 || num == -18004)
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
		return Payment.UMengPaySource.USER_XIAOMI;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_XM[payPointNum].Equals("NA");
	}
}
