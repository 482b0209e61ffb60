/*
 * Payment plugin whose Pay does nothing; HandleFailedCode parses the failure string, maps code 3
 * to -100000000, and returns 0 for null, empty or non-numeric text.
 */
using System;
public class PayAnd_ZYF : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = 0;
		if (!string.IsNullOrEmpty(codeStr))
		{
			try
			{
				num = int.Parse(codeStr);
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
		return Payment.UMengPaySource.USER_ZYF;
	}
}
