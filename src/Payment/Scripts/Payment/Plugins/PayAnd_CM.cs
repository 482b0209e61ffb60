/*
 * Payment plugin that sends the first two columns of the payPointNum row of
 * PaymentSettings.PayPointInfo_CM to Pay_Order; unlike the other column checks, validity here
 * looks for "NA" in column 1.
 */
using System;
public class PayAnd_CM : AbstractPayPlugin
{
	public const int CM_BILLING_CANCELLED = 3;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_CM[payPointNum, 0], PaymentSettings.PayPointInfo_CM[payPointNum, 1], string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// Code 3, the value of CM_BILLING_CANCELLED, becomes -100000000. Other numbers are
				// returned unchanged, and empty or unparsable text gives 0 because int.Parse
				// throws before num changes.
				if (num == 3)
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
		return Payment.UMengPaySource.USER_CM;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_CM[payPointNum, 1].Equals("NA");
	}
}
