/*
 * Payment plugin that orders like PayAnd_Gionee: the PayPointNum enum name, then the current
 * item's name and currency.
 */
using System;
public class PayAnd_UC : AbstractPayPlugin
{
	public const int UC_PAY_USER_EXIT = -500;

	public override void Pay(int payPointNum)
	{
		BuyInfo info = BuyInfoModel.getCurrentPayInfo();
		PlatformUtil.Instance.Pay_Order(((PaymentSettings.PayPointNum)payPointNum).ToString(), BuyInfoModel.GetItemName(info), info.Currency.ToString(), string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
				// -500, the value of UC_PAY_USER_EXIT, maps to -100000000; otherwise the result is
				// the parsed code, or 0.
				if (num == -500)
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
}
