/*
 * Drives the loading screen shown before a level. On Awake it empties the car and material caches,
 * unloads unused assets and passes the selected level id to PlatformUtil. On Start it either
 * offers a rewarded video for nitros or goes straight to loading Constant.SceneName2Load.
 * Accepting, declining and the video's close callback all end in the same loadScene coroutine,
 * which starts the async load, turns on activation through StartInvoke and sends percentages to
 * the LoadingView on the same GameObject. OnDestroy runs the cleanup again, so it happens both
 * when this screen opens and when it closes.
 */
using UnityEngine;
using System.Collections;

public class LoadingController : AbstractController
{
	/// <summary>
	/// Fetched from the same GameObject in Awake, so a LoadingView component must sit next to this
	/// controller.
	/// </summary>
	private LoadingView loadingView;

	/// <summary>
	/// Set by loadScene; StartInvoke dereferences it, so StartInvoke must only run after the load
	/// has begun.
	/// </summary>
	private AsyncOperation async = null;
	private int progress = 0;

	/// <summary>
	/// Records the first ClickToContinue so that later clicks don't schedule StartInvoke again.
	/// </summary>
	private bool hasClicked = false;


	private void Awake ()
	{
        // Runs before the view is fetched, so the caches and unused assets are released before
        // this controller does anything else.
        ReleaseAllResources();
        loadingView = GetComponent<LoadingView>();
        PlatformUtil.QX_SetLevel(LevelInfoManager.GetSelectedLevelInfo().Id);
    }

    /// <summary>
    /// The gift is offered only after the demo level is finished, a nonzero pay way is set, a video
    /// is available and fewer than 5 gifts have been accepted. For example, a count of 4 still
    /// offers the gift, and accepting raises it to 5, so later loads skip the offer.
    /// </summary>
    public static bool NeedShowGift()
    {
        if (!GameSettings.IsDemoLevelFinished)
        {
            return false;
        }

        if (Payment.CurrentPayWay != 0 &&  PlatformUtil.QX_HasVideo() && GameSettings.GiftAdsCount < 5 )
        {
            return true;
        }

        return false;
    }

    private void Start()
    {
        UMengConstant.CheckFirstIntoLoading();
        // Unloads the archive and avatar atlas textures before the level loads.
        ClearAtlas();

        if (NeedShowGift())
        {
            Adjust.OnEvent("EVENT_TOKEN_GIFT_OFFER");
            // Loading waits on this dialog: neither callback starts loadScene until the player
            // answers, and on accept not until the video closes.
            ComponentConstant.CreateDialog(null, this, "Show Ad", "Watch Video get 2 nitros?", ShowInterstitialGift, ShowInterstitialGiftCanceled);
        }
        else
        {
            StartCoroutine(loadScene(Constant.SceneName2Load));
        }
    }

    private void ShowInterstitialGift(GameObject button)
    {
        // Counted when the player accepts, before the video result is known, so a video that
        // grants nothing still uses up one of the gift slots checked in NeedShowGift.
        GameSettings.GiftAdsCount++;
        PlatformUtil.QX_ShowVideo(OnVideoClosed);
        Adjust.OnEvent("EVENT_TOKEN_GIFT_ACCEPT");
    }

    private void ShowInterstitialGiftCanceled(GameObject button)
    {
        Adjust.OnEvent("EVENT_TOKEN_GIFT_DECLINE");
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    public void OnVideoClosed(string msg)
    {
        // Only the exact text "true" grants the nitros; any other message just continues to the
        // load below.
        if (msg.Equals("true"))
        {
            Debug.Log("OnInterstitialGiftClosed:" + msg);
            ToastWidget.Toast("get 2 nitros");
            GameSettings.AddCountN2O(2);            
        }
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    /// <summary>
    /// Lets the loaded scene activate as soon as it is ready. Outside award-rank races it also
    /// reports the first-play, first-start and level-start events for the selected level.
    /// ClickToContinue calls it by name through Invoke, so renaming it breaks that call.
    /// </summary>
    protected void StartInvoke()
    {
        async.allowSceneActivation = true;
        if (!SceneConstant.isAwardRank)
        {
            UMengConstant.CheckPassEventFirstPlay(LevelInfoManager.GetSelectedLevelInfo().GID);
            UMengConstant.CheckFirstClickStart();
            UMengConstant.StartLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().Id);
        }
    }

    /// <summary>
    /// Waits one frame so the loading screen draws first, then starts the async load and polls
    /// progress every frame until 0.9, the value Unity reports when loading is done and only
    /// activation remains. For example, progress 0.45 is shown as 45. It may then switch quality to
    /// fastest, and it finally shows 100 so the view can complete its bar.
    /// </summary>
    private IEnumerator loadScene(string secenName)
    {
        yield return new WaitForEndOfFrame();

        async = Application.LoadLevelAsync(secenName);

        // Activation is allowed right after the load starts, so the new scene replaces this one as
        // soon as it has loaded.
        StartInvoke();

        while (async.progress < 0.9f)
        {
            loadingView.RefreshProgress((int)(async.progress * 100));
            yield return new WaitForEndOfFrame();
        }

        if (QualityManager.CheckIfNeedSwitchQuality())
        {
            QualityManager.Switch2Fastest();
            yield return new WaitForEndOfFrame();
        }
        // Give the View chance to plus it's progress to 100
        loadingView.RefreshProgress(100);
        yield return new WaitForEndOfFrame();
    }

    public void ClickToContinue(GameObject obj)
    {
        if (!hasClicked)
        {
            hasClicked = true;
            AudioUtil.PlaySoundEffect(loadingView.soundLoading);
            // The 1.35-second delay lets the loading sound start before StartInvoke runs.
            Invoke("StartInvoke", 1.35f);
        }
    }

    public override void Back(GameObject button)
    {
        Debug.Log("loading");
    }

    /// <summary>
    /// Empties the car and material factories first, so the garbage collection and
    /// UnloadUnusedAssets that follow can free what those factories held.
    /// </summary>
    public static void ReleaseAllResources()
    {
        CarFacotry.RelleaseAll();
        MaterialFactory.ReleaseAll();
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Logs the name of every atlas found, but only atlases named Archive Atlas or Avatar Atlas
    /// lose their texture and sprite material.
    /// </summary>
    public static void ClearAtlas()
    {
        UIAtlas[] objArray = Resources.FindObjectsOfTypeAll(typeof(UIAtlas)) as UIAtlas[];
        foreach (UIAtlas atlas in objArray)
        {
            Debug.Log(atlas.name);
            if (atlas.name == "Archive Atlas" || atlas.name == "Avatar Atlas")
            {
                Resources.UnloadAsset(atlas.texture);
                Resources.UnloadAsset(atlas.spriteMaterial);
            }
        }  
    }

    private void OnDestroy()
    {
        // Repeats the Awake cleanup when this screen goes away.
        LoadingController.ReleaseAllResources();
    }
}
