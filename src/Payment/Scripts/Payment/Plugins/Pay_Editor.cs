/*
 * Editor payment plugin that reports an immediate "success" result to the object tagged "ObjPay",
 * if one exists, instead of placing an order.
 */
using UnityEngine;
public class Pay_Editor : AbstractPayPlugin
{
	public override void Pay(int payPointNum)
	{
		GameObject gameObject = GameObject.FindGameObjectWithTag("ObjPay");
		if (gameObject)
		{
			gameObject.SendMessage("onPayResult", "success");
		}
	}

	public override int HandleFailedCode(string codeStr)
	{
		int num = int.Parse(codeStr);
		return num;
	}

	public override Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_Editor;
	}
}
