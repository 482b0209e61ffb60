/*
 * Payment plugin that orders with the PayPointInfo_MM entry for payPointNum; "NA" marks an invalid
 * pay point.
 */
using System;
public class PayAnd_MM : AbstractPayPlugin
{
	public const int MM_BILL_CANCEL_FAIL = 401;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_MM[payPointNum], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// 401, the value of MM_BILL_CANCEL_FAIL, maps to -100000000. Other parsed codes
				// pass through, and empty or unparsable input gives 0.
				if (num == 401)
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
		return Payment.UMengPaySource.MM;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_MM[payPointNum].Equals("NA");
	}
}
