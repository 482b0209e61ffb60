/*
 * Payment plugin that sends all four columns of the payPointNum row of PayPointInfo_IN to
 * Pay_Order.
 */
using System;
public class PayAnd_Intouch : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_IN[payPointNum, 0], PaymentSettings.PayPointInfo_IN[payPointNum, 1], PaymentSettings.PayPointInfo_IN[payPointNum, 2], PaymentSettings.PayPointInfo_IN[payPointNum, 3]);
	}

	/// <summary>
	/// Column 0 is the pay code. "NA" there comes back as "0000" from this method and makes
	/// IsValidPayPoint false.
	/// </summary>
	public string GetPayCode(int payPointNum)
	{
		string code = PaymentSettings.PayPointInfo_IN[payPointNum, 0];
		if (code.Equals("NA"))
		{
			return "0000";
		}
		return code;
	}

	public override int HandleFailedCode(string codeStr)
	{
		// Returns the parsed code or 0; nothing is remapped.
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
		return Payment.UMengPaySource.USER_INTOUCH;
	}

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_IN[payPointNum, 0].Equals("NA");
	}
}
