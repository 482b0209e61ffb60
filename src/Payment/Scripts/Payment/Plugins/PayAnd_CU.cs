/*
 * Payment plugin that passes column 0 of the PayPointInfo_CU row to Pay_Order with the other three
 * arguments empty; "NA" there marks an invalid pay point.
 */
using System;
public class PayAnd_CU : AbstractPayPlugin
{
	public const int CU_PAY_CANCEL = 3;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_CU[payPointNum, 0], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// Code 3, the value of CU_PAY_CANCEL, becomes -100000000; empty or unparsable
				// input gives 0.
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
		return Payment.UMengPaySource.CU;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_CU[payPointNum, 0].Equals("NA");
	}
}
