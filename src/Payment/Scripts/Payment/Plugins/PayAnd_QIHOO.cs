/*
 * Payment plugin that sends the first two columns of the PayPointInfo_QH row to Pay_Order and
 * rejects a pay point whose column 0 is "NA".
 */
using System;
public class PayAnd_QIHOO : AbstractPayPlugin
{
	public const int QIHOO_PAY_CANCEL = -1;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_QH[payPointNum, 0], PaymentSettings.PayPointInfo_QH[payPointNum, 1], string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// -1, the value of QIHOO_PAY_CANCEL, maps to -100000000. Unparsable text gives 0,
				// not -1, since int.Parse throws before num changes.
				if (num == -1)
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
		return Payment.UMengPaySource.USER_Qihoo;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_QH[payPointNum, 0].Equals("NA");
	}
}
