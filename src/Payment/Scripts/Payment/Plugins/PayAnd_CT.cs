/*
 * Payment plugin that orders with the single PayPointInfo_CT entry for payPointNum; "NA" marks a
 * pay point as invalid.
 */
using System;
public class PayAnd_CT : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_CT[payPointNum], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		// Returns the parsed code, or 0 when the text is empty or not an int; no code is remapped.
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
			}
			catch (Exception)
			{
			}
		}
		return num;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.CT;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_CT[payPointNum].Equals("NA");
	}
}
