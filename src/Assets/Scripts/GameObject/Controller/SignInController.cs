/*
 * Runs the daily sign-in popup. ShowSignIn works out today's reward index and streak from the
 * saved last sign-in date, and Create builds the view and calls Init. SignIn grants the reward,
 * saves the date, index and streak, sets push data for the next day and closes after the reward
 * toast. signInCount is the 0–6 index into DailyInfoData.datas, and delAfterSign runs when the
 * popup closes.
 */
using UnityEngine;

public class SignInController : AbstractController {
	
	SignInView signInView;

	private int signInCount = 0;
	private int signInCountContinue;
	private bool isSignIned = false;
	ItemSignInWidget itemSign = null;
	
	private UIEventListener.VoidDelegate delAfterSign = null;

	void Awake ()
	{
		signInView = GetComponent<SignInView>();

		signInView.delSignIn = SignIn;
		signInView.delClose = Back;
	}

	void AutoAlert(GameObject button)
	{
        // Any value other than 1 switches the alert on, so this toggle writes only 1 or -1.
        if (GameSettings.DailyCheckinAutoAlert == 1)
        {
            GameSettings.DailyCheckinAutoAlert = -1;
        }
        else
        {
            GameSettings.DailyCheckinAutoAlert = 1;
        }
        signInView.RefreshAutoAlertCheckBox();
    }
	
	public void SignIn(GameObject button)
	{
        UMengConstant.CheckFirstCheckin();

		GameSettings.LoginDayCount--;
        // when player sign in once, we decrease login days count once
		signInView.UnableBtnSignIn();
		if(null != itemSign)
		{
			itemSign.SetStateGetted();			
		}

		// first give reward
		float delayToast = DailyInfoData.datas[signInCount].Obtain();
		isSignIned = true;
	
		GameSettings.GiftAdsCount = 0; // recover the time to watch ad
		GameSettings.VideoAdsCount = 0;
		// set the last check in time
		System.DateTime now = System.DateTime.Now;
		GameSettings.SignInDataTime = now.Date.ToString();
		// save the check in day count
		GameSettings.CountSignIn = signInCount;
		// The streak is saved before the 999 clamp below, so the clamp only shapes the event
		// label.
		GameSettings.CountSigninContinue = signInCountContinue;
        // if signin continues for over 999 days
        if (signInCountContinue > 999)
        {
            signInCountContinue = 999;
        }
        if (PlatformUtil.Instance.Push_LaunchedFromPush()) // if we were called from push
        {
            // The label is the streak padded to three digits plus a push flag: streak 12 opened
            // from a push gives 012_1.
            UMengConstant.OnEvent("CheckIn", string.Format("{0}_{1}", string.Format("{0:D3}", signInCountContinue), 1));
        }
        else
        {
            UMengConstant.OnEvent("CheckIn", string.Format("{0}_{1}", string.Format("{0:D3}", signInCountContinue), 0));
        }
        
		// signin prompt push notification
        PlatformUtil.Instance.Push_Signin();
        // enable next day's push notification
        if (GameSettings.DailyCheckinAutoAlert == 1 && GameSettings.LoginDayCount > 0)
        {
            PlatformUtil.Instance.Push_SetNeedPush(true);
        }
        else
        {
            PlatformUtil.Instance.Push_SetNeedPush(false);
        }
        // record check in count
		Adjust.Sign(signInCount);
		// auto add sign in count
        if (signInCount == 6)
        {
            // Day 7 (index 6) wraps back to day 1, as in ShowSignIn, so the push data below
            // describes tomorrow's reward.
            signInCount = 0;
        }
        else
        {
            signInCount++;
        }
        // award type
        PlatformUtil.Instance.Push_SetSigninCount(DailyInfoData.datas[signInCount].AwardCountOrId);
        string strAwardType = "coin";
        if (DailyInfoData.datas[signInCount].AwardType.Id == 3)
        {
            // Any type other than 3 is reported as coin.
            strAwardType = "n2o";
        }
        PlatformUtil.Instance.Push_SetSigninType(strAwardType);
		// Waits the length of the reward toast before closing; Close then calls delAfterSign and
		// removes the view 0.2 s later.
		Invoke("Close", delayToast);
		Adjust.OnEvent("hsoxht");
	}

	public void CheckDailyVideoTime()
	{
		// Whole calendar days since the last sign-in; SignIn writes SignInDataTime as a
		// DateTime.Date string.
		System.TimeSpan olt = System.DateTime.Now.Date - System.DateTime.Parse(GameSettings.SignInDataTime);
		if (olt.Days > 0)
		{
			GameSettings.DailyFreeCoinsCount = 3;
		}
		if (!PlatformUtil.QX_HasVideo())
		{
			// This runs after the day check, so without video the count is 0 even on a new day.
			GameSettings.DailyFreeCoinsCount = 0;
		}
	}
	
	protected void Close()
	{
		if (null != delAfterSign)
		{
			delAfterSign(null);
		}
		signInView.MoveOut();
		Invoke("CloseInvoke", 0.2f);
	}

	protected void CloseInvoke()
	{
		Remove();
	}

	/// <summary>
	/// Create calls this right after instantiation. isObtainedToday hides the sign-in button, and
	/// the view then returns no item, so itemSign stays null.
	/// </summary>
	public void Init(UIEventListener.VoidDelegate delAfterSign, int signInCount, int signInCountContinue, bool isObtainedToday)
	{
        this.delAfterSign = delAfterSign;
		signInView.delAutoAlert = AutoAlert;
		this.signInCount = signInCount;
		this.signInCountContinue = signInCountContinue;
		itemSign = signInView.ShowItemSignIn(signInCount, isObtainedToday);
		isSignIned = isObtainedToday;
	}

	public override void Back(GameObject button)
	{
		Close();
	}

	public static void Create(AbstractController controller, UIEventListener.VoidDelegate delAfterSign, int signInCount, int signInCountContinue, bool isObtainedToday)
	{
		// The popup goes under PanelRoot's parent with PanelRoot's local position, scale and
		// rotation, so it overlays the current panel.
		GameObject obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/ViewSignIn"));
		GameObject panelRoot = GameObject.FindGameObjectWithTag("PanelRoot");
		
		obj.transform.parent = panelRoot.transform.parent;
		obj.transform.localPosition = panelRoot.transform.localPosition;
		obj.transform.localScale = panelRoot.transform.localScale;
		obj.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
		obj.GetComponent<SignInController>().Init(delAfterSign, signInCount, signInCountContinue, isObtainedToday);
		
		controller.PushView(obj.GetComponent<SignInController>());
	}

	public static void ShowSignIn(AbstractController controller, UIEventListener.VoidDelegate delAfterSign)
	{
		int count = 0;
		int countContinue = 0;
		bool isSameDay = false;
		System.TimeSpan olt = System.DateTime.Now.Date - System.DateTime.Parse(GameSettings.SignInDataTime);
		int offTime = olt.Days; // calc offset day
		count = GameSettings.CountSignIn; // record sign in index
		if (offTime == 0) // if last sign in is on the same day
		{
			// On the same day the stored index is reused, countContinue stays 0, and the view
			// shows the reward as claimed.
			isSameDay = true;
		} 
		else if (offTime == 1) // if last sign in is yesterday
		{
			// Example: a stored index of 6 and a streak of 6 from yesterday give index 0 (wrapped)
			// and streak 7.
			count = GameSettings.CountSignIn + 1;
			countContinue = GameSettings.CountSigninContinue + 1;
			if (count > 6)
			{
				count = 0;
			}
		} 
		else // otherwise the check in streak is broken
		{
			count = 0;
			countContinue = 1;
		}

		Create(controller, delAfterSign, count, countContinue, isSameDay);
	}

	void OnApplicationQuit(){
		// Log end game event
		Adjust.OnEvent("uoxtgn");
	}
}
