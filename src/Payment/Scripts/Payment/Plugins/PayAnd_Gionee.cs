/*
 * Payment plugin that orders with the PayPointNum enum name for payPointNum, plus the current
 * item's name and currency from BuyInfoModel.
 */
using System;
public class PayAnd_Gionee : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
		BuyInfo info = BuyInfoModel.getCurrentPayInfo();
		// For a number with no enum member, ToString gives its digits instead.
		PlatformUtil.Instance.Pay_Order(((PaymentSettings.PayPointNum)payPointNum).ToString(), BuyInfoModel.GetItemName(info), info.Currency.ToString(), string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		// Returns the parsed code, or 0 if the text is empty or unparsable.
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
}
