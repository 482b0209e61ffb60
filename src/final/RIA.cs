/*
 * Creates on first use one scene-surviving RIA object, whose name the Java request carries so the
 * device's reply reaches OnPassportResult and runs one stored callback.
 */
using UnityEngine;

// 572 渠道的 WIFI 通行证: 向设备申请, 设备以 OnPassportResult("success"/"fail") 回复
public class RIA : MonoBehaviour
{
	private static RIA mInstance;

	private Constant.VoidVoidDelegate delSuccess;
	private Constant.VoidVoidDelegate delFail;

	public static RIA instance
	{
		get
		{
			if (mInstance == null)
			{
				GameObject go = new GameObject("RIA");
				DontDestroyOnLoad(go);
				mInstance = go.AddComponent<RIA>();
			}
			return mInstance;
		}
	}

	public void RequestWIFIPassport(Constant.VoidVoidDelegate onSuccess, Constant.VoidVoidDelegate onFail)
	{
		delSuccess = onSuccess;
		delFail = onFail;
		new AndroidJavaClass("com.cmcc.ria.RIAPassport").CallStatic("request", gameObject.name);
	}

	void OnPassportResult(string result)
	{
		// Anything but exactly "success" fails; clearing both before calling makes a repeated
		// reply run nothing.
		Constant.VoidVoidDelegate del = result == "success" ? delSuccess : delFail;
		delSuccess = null;
		delFail = null;
		if (del != null)
		{
			del();
		}
	}
}
