/// <summary>
/// Payment plugin that orders by the pay point's enum name, the current item's name and its
/// currency, and reports every failure code as 0.
/// </summary>
public class PayIOS_KY : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
		BuyInfo info = BuyInfoModel.getCurrentPayInfo();
		PlatformUtil.Instance.Pay_Order(((PaymentSettings.PayPointNum)payPointNum).ToString(), BuyInfoModel.GetItemName(info), info.Currency.ToString(), string.Empty);
	}

	public override int HandleFailedCode(string codeStr)
	{
		return 0;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_KY;
	}
}
