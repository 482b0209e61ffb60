/*
 * Static ad requests, each sending only a method name to the Android-side bridge class. The id
 * argument is ignored and desc is used only for the log line. Nothing is sent while
 * PlatformUtil.DonotShowAds() returns true.
 */
using UnityEngine;

// 广告: 插屏, 横幅, 全屏视频, 激励视频, 经 ILBridge 交给设备
public class YAdsController : MonoBehaviour
{
	public static void ShowInsert(int id, string desc)
	{
		Call("mediaLoadInter", desc);
	}

	public static void ShowBanner(string position)
	{
		Call("mediaLoadBanner", position);
	}

	public static void ShowFullVideo(int id, string desc)
	{
		Call("mediaLoadVideo", desc);
	}

	public static void ShowVideo(int id, string desc)
	{
		Call("mediaLoadRewardVideo", desc);
	}

	private static void Call(string method, string desc)
	{
		if (PlatformUtil.DonotShowAds())
		{
			return;
		}
		Debug.Log("YAdsController " + method + ": " + desc);
		new AndroidJavaClass("org.roid.sharp.ILBridge").CallStatic(method);
	}
}
