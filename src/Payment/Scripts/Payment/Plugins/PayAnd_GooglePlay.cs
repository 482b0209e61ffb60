/*
 * Payment plugin that orders with the PayPointInfo_GP entry for payPointNum; "NA" marks an invalid
 * pay point.
 */
using System;
public class PayAnd_GooglePlay : AbstractPayPlugin
{
	public const int BILLING_RESPONSE_RESULT_USER_CANCELED = 1;

	public const int IABHELPER_USER_CANCELLED = -1005;

	public override void Pay(int payPointNum)
	{
		PlatformUtil.Instance.Pay_Order(PaymentSettings.PayPointInfo_GP[payPointNum], string.Empty, string.Empty, string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// Both 1 and -1005, the values of the two constants above, map to -100000000.
				// Other parsed codes pass through, and bad input gives 0.
				if (num == 1 || num == -1005)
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

	public override bool IsValidPayPoint(int payPointNum)
	{
		return !PaymentSettings.PayPointInfo_GP[payPointNum].Equals("NA");
	}
}
