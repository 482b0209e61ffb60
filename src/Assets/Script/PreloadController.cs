/*
 * Runs the first screen of the game. It records the first launch time, loads saved settings once,
 * and then either starts the first level directly while the demo level is unfinished or loads
 * MainScene asynchronously, with progress shown in PreloadView. It also asks OnlineController, at
 * most once per calendar day, whether SMS payment is supported; OnSMSSupportCallback then aligns
 * Payment.SMSPayDisabled with the answer and notifies the shop. Update polls the gravity sensor
 * and repaints the percentage every frame.
 */
using UnityEngine;
using System;
using System.Collections;
using fastJSON;

public class PreloadController : AbstractController
{
    /// <summary>
    /// PlayerPrefs key that holds the short date string of the last successful SMS support check.
    /// </summary>
    private const string KEY_SCHECK_SMSSUPPORT_DATE = "CHECK_SMSSUPPORT_DATE";

    private PreloadView preloadView;
    private string scene2Load;

    private AsyncOperation async = null;
    private int progress = 0;

    /// <summary>
    /// Ensures that the settings load and the SMS check in LoadData run only once per controller.
    /// </summary>
    private bool isLoaded = false;

    private void Awake ()
    {
        preloadView = GetComponent<PreloadView>();
    }

	private void Start ()
    {
        if (string.IsNullOrEmpty(GameSettings.FirstLaunchTime))
        {
            // Stores the current local time as total seconds of its DateTime ticks, written only
            // when no value has been saved before.
            TimeSpan dt = new TimeSpan(System.DateTime.Now.Ticks);
            GameSettings.FirstLaunchTime = dt.TotalSeconds.ToString();
        }

        AudioUtil.PlaySoundEffect(preloadView.soundLoading);
        LoadData();

        // Before the demo level is finished, the player goes straight to it and MainScene is not
        // loaded here.
        if (!GameSettings.IsDemoLevelFinished)
        {
            MainController.StartFisrtLevel();
            return;
        }

        
		scene2Load = "MainScene";
		StartCoroutine(loadScene());
	}

    private IEnumerator loadScene()
    {
        yield return new WaitForEndOfFrame();

        // Activation is enabled at once, so MainScene replaces this screen as soon as it has
        // loaded; the loop only feeds progress up to 90%.
        async = Application.LoadLevelAsync(scene2Load);

        async.allowSceneActivation = true;

        while (async.progress < 0.9f)
        {
			preloadView.RefreshProgress((int)(async.progress * 100));
            yield return new WaitForEndOfFrame();
        }      

        yield return new WaitForEndOfFrame();
    }

    /// <summary>
    /// Runs every frame even before loading starts, so the view shows 0% until async is set and
    /// then the truncated percentage.
    /// </summary>
    public override void Update()
    {
        GameSettings.CheckGravitySensor();

        if (async != null)
        {
            progress = (int)(async.progress * 100);
        }
        preloadView.RefreshProgress(progress);
    }

    public override void Back(GameObject button)
    {
    }

    protected void LoadData()
    {
        if (isLoaded)
        {
            return;
        }

        // Set before the work below, so any later call returns at once.
        isLoaded = true;

        GameSettings.LoadData();

        if (async != null)
        {
            async.allowSceneActivation = true;
        }
        CheckSMSPayDisabled();
    }


    /// <summary>
    /// Returns an empty string when no check has been stored, which never equals a date string, so
    /// the first run always queries.
    /// </summary>
    public static string LastCheckSmsSupportDay
    {
        set
        {
            PlayerPrefs.SetString(KEY_SCHECK_SMSSUPPORT_DATE, value);
        }
        get
        {
            return PlayerPrefs.GetString(KEY_SCHECK_SMSSUPPORT_DATE, string.Empty);
        }
    }

    private void CheckSMSPayDisabled()
    {
        // Compares local short date strings, so the query runs at most once per calendar day in
        // the device's date format.
        string dtStr = DateTime.Now.ToShortDateString();
        Debug.Log("CheckSMSPayDisabled ==" + dtStr + " = " + LastCheckSmsSupportDay);

        if (dtStr == LastCheckSmsSupportDay)
        {
            Debug.Log("CheckSMSPayDisabled ==" + dtStr);
            return;
        }

        RequestSmsSupport req = new RequestSmsSupport();
        req.activePluginId = ShopInfoManager.savedPayWay;
        req.pluginId = PlatformUtil.Instance.Pay_GetPluginID();
        req.imsi = PlatformUtil.Instance.Sys_GetIMSI();
        req.protocolVer = 1;

        // The answer arrives later in OnSMSSupportCallback. The date is stored there only for a
        // usable response, so a failed query is repeated on the next launch.
        OnlineController.Instance.QuerySmsSupport(req, new Constant.VoidObjectDelegate(OnSMSSupportCallback));
    }

    public void OnSMSSupportCallback(object req, object res, int error)
    {
        // A null response leaves the stored date unchanged.
        if (res == null)
        {
            Debug.Log("OnUpdateAllCallback error!");
            return;
        }

        ResponseSmsSupport sup = res as ResponseSmsSupport;
        RequestSmsSupport request = req as RequestSmsSupport;
        if (sup != null)
        {
            LastCheckSmsSupportDay = DateTime.Now.ToShortDateString();
            // SMSPayDisabled 0 means SMS pay is on. When that differs from sup.support, the 0/1
            // flag is flipped with 1 - x (for example, 0 with support false becomes 1) and the
            // shop is notified.
            bool smsWay = Payment.SMSPayDisabled == 0;
            bool curWay = sup.support;
            if (smsWay != curWay)
            {
                Payment.SMSPayDisabled = 1 - Payment.SMSPayDisabled;
                ShopInfoManager.OnSMSPayDisabledChanged();
            }
        }
    }
}
