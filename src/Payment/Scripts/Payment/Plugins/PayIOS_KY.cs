public class PayIOS_KY : AbstractPayPlugin
{
	public override int HandleFailedCode(string codeStr)
	{
		return 0;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_KY;
	}
}
