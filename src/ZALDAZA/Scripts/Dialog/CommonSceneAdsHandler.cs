/*
 * Shows a rewarded video through PlatformUtil and grants coins or N2O when the video reports
 * completion, depending on which confirm handler started it. The live instance is exposed through
 * a static field, set in Awake and cleared in OnDestroy.
 */
using UnityEngine;

public class CommonSceneAdsHandler : MonoBehaviour
{

	public static CommonSceneAdsHandler instance;
	public UIEventListener.VoidDelegate delRefresh;
	private int awardType;
	private void Awake() {
		instance = this;
	}
	
	private void OnDestroy() {
		instance = null;
	}
	public void OnVideoConfirm(GameObject go)
	{
		if (PlatformUtil.QX_HasVideo())
		{
			PlatformUtil.QX_ShowVideo(OnVideoClosed);
			GameSettings.VideoAdsCount++;
		}
		awardType = 1;
	}
	public void OnFreeN2OConfirm(GameObject go)
	{
		if (PlatformUtil.QX_HasVideo())
		{
			PlatformUtil.QX_ShowVideo(OnVideoClosed);
			GameSettings.VideoAdsCount++;
		}
		awardType = 2;
	}
	public void OnVideoClosed(string msg)
	{
		Debug.Log("OnVideoClosed:"+msg);
		// Only the string "true" grants a reward. Any awardType other than 1 gives N2O. delRefresh
		// runs either way, so it must be set beforehand, as ExamController does.
		if (msg.Equals("true"))
		{
			if (awardType == 1) {
				ToastWidget.Toast("get 300 coins ");
				GameSettings.AddCountCoin(300);
			} else {
				ToastWidget.Toast("get 3 N2Os ");
				GameSettings.AddCountN2O(3);
			}
		}
		delRefresh(null);
	}
}
