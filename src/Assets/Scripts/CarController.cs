/*
 * Runs the car selection screen. Awake connects each CarView button delegate to a handler in this
 * class, and Start registers the controller on the view stack and enables the shared
 * CommonController. The static Create method either instantiates the view prefab or reuses the
 * kept instance, and then calls Init. Switching, buying, upgrading and painting all act on
 * CarInfoManager's current car, and the success callbacks refresh the title bar and car info
 * before re-enabling the shared controller. Starting a race builds a level config and vehicle info
 * and passes them to RaceGhostManager. Back and quit first close an open panel before leaving.
 */
using UnityEngine;

/// <summary>
/// Needs a CarView on the same GameObject, because Awake reads it with GetComponent and every
/// handler uses it.
/// </summary>
public class CarController : AbstractController {
    private CarView carView;
    /// <summary>
    /// Values are compared with the static int entry after a cast to int. BackInvoke and
    /// GotoLevelView also pass them to SceneConstant.ReplaceScene as the target.
    /// </summary>
    public enum EntryEnum 
    {
        main,
        level,
        exam,
        result,
        awardrank,
    };
    /// <summary>
    /// Static, so it is shared by every instance, and it is never assigned in this class. Start
    /// reads it for the first-visit statistics and BackInvoke reads it to choose where Back goes.
    /// </summary>
    public static int entry;
    /// <summary>
    /// Set only by Init, which Create calls right after Instantiate and therefore before Unity runs
    /// Start.
    /// </summary>
    private CommonController commonController;
    private bool bIsStart=false;

    /// <summary>
    /// Kept across Create calls, so the ViewCar prefab is loaded and instantiated once and then
    /// reused.
    /// </summary>
    private static CarController instance;

    /// <summary>
    /// Runs during Instantiate, before Create calls Init, so all view callbacks are bound before
    /// Init's UpdateCar runs.
    /// </summary>
    private void Awake()
    {
        carView=GetComponent<CarView>();
        carView.delSelectPrev=SelectPrev;
        carView.delSelectNext=SelectNext;
        carView.delBuyCar=BuyCar;
        carView.delChangePaint=ChangePaint;
        carView.delUpgrade=Upgrade;
        carView.delStartGame=StartGame;
        carView.delGotoLevelView=GotoLevelView;
        carView.delBack=Back;
        carView.delFreeCoins = OnVideoButtonClicked;
        carView.delFreeN2O=OnFreeN2OClicked;
        carView.delQuit=Close;
        carView.delSetting=ShowSetting;
        // These buttons are bound through SetDelegate rather than a delegate field. ShowAvatar and
        // HideAvatar later swap btnUserInfo's delegate so that the same button toggles the drawer.
        carView.btnArchive.SetDelegate(ShowArchive);
        carView.btnUserInfo.SetDelegate(ShowAvatar);
        carView.drawerAvatar.btnClose.SetDelegate(HideAvatar);
        carView.drawerAvatar.delupdate=UpdateUserInfo;
    }
    /// <summary>
    /// Runs after Create's Init, so commonController is already set when it is handed to the view
    /// here.
    /// </summary>
    private void Start()
    {
        PushView(this);
        carView.SetNeededController(this,commonController);
        // The first-visit statistics check runs only when the screen was entered from exam or
        // level.
        if (CarController.entry == (int)EntryEnum.exam ||CarController.entry == (int)EntryEnum.level)
        {
            UMengConstant.CheckFirstIntoCar();
        }
        if (commonController != null)
        {
            commonController.EnableView();
        }
    }
    /// <summary>
    /// Moves the current car index back by one in CarInfoManager and redraws the car. It then calls
    /// ShowInsert with 3 and a label.
    /// </summary>
    public void SelectPrev(GameObject button)
    {
        CarInfoManager.ChangeCar(-1);
        carView.UpdateCar();
        YAdsController.ShowInsert(3, "车子左右切换");
    }
    /// <summary>
    /// Same as SelectPrev, but steps forward by one.
    /// </summary>
    public void SelectNext(GameObject button)
    {
        CarInfoManager.ChangeCar(1);
        carView.UpdateCar();
        YAdsController.ShowInsert(3, "车子左右切换");
    }
    public void BuyCar(GameObject button)
    {
        // UnlockCar receives this controller and BuyCarSuccess, and the UI is refreshed by that
        // callback rather than here.
        CarInfoManager.GetCurrentCarInfo().UnlockCar(this, BuyCarSuccess);
    }

    private void UpgradeMaxSpeed(GameObject obj)
    {
        // Reports through BuyCarSuccess, so a finished upgrade here also turns the upgrade
        // highlight on, as a purchase does.
        CarInfoManager.GetCurrentCarInfo().UpgradeCarMaxSpeed(this,BuyCarSuccess);
    }

    private void UpgradeAccele(GameObject obj)
    {
        CarInfoManager.GetCurrentCarInfo().UpgradeCarAccele(this, BuyCarSuccess);
    }

    public void Upgrade(GameObject obj)
    {
        // A locked car cannot be upgraded. A toast is shown on the object tagged PanelRoot and the
        // method returns without calling UpgradeCar.
        if(CarInfoManager.GetCurrentCarInfo().IsLocked)
        {
            ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"),i18n.GetString((int)StringConstant.XML_STRINGID.ST_ID_BUYCARNEED));
            return;
        }

        CarInfoManager.GetCurrentCarInfo().UpgradeCar(this,UpgradeSuccess);
    }

    /// <summary>
    /// Purchase callback. It refreshes the title bar with null, turns on the upgrade highlight,
    /// reloads the car info and re-enables the shared controller.
    /// </summary>
    public void BuyCarSuccess(GameObject obj)
    {
        carView.titleBar.UpdateData(null);
        carView.upgradeHighLight.SetActive(true);
        carView.UpdateCarInfo();
        commonController.EnableView();
    }

    


    private void CloseDialog(GameObject obj)
    {
        ComponentConstant.RemoveDialog();
    }

    public void ChangePaint(GameObject button)
    {
        carView.Show4Paint(); 
    }

    /// <summary>
    /// Differs from BuyCarSuccess by playing the upgrade sound and by leaving the upgrade highlight
    /// untouched.
    /// </summary>
    public void UpgradeSuccess(GameObject obj)
    {
        AudioUtil.PlaySoundEffect(carView.soundUpgrade);
        carView.titleBar.UpdateData(null);
        carView.UpdateCarInfo();
        commonController.EnableView();
    }

    /// <summary>
    /// In award-rank mode the match starts directly. Otherwise a true CheckLimit redirects to the
    /// car-limit view and returns early, which skips the full-screen video request at the end.
    /// </summary>
    public void StartGame(GameObject button)
    {
        if (SceneConstant.isAwardRank)
        {
            // 如果将要出场的Paint是锁定的，则替换为第一个Paint
            if(CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
            {
                // Falls back to paint 0 and updates the view to match, so a locked paint is not
                // carried into the race.
                CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
                carView.UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
            }
            AudioUtil.PlaySoundEffect(carView.soundContinue);

            // 如果是第一次点击Loading,则进行友盟统计2
            UMengConstant.CheckFirstClickLoading();

            // Builds the match level from the current award-rank entity: its match id, track id,
            // direction, lap count, and the user's stored record for that match cast to int.
            LevelInfoMatch levelInfo = new LevelInfoMatch((int)Constant.SHACAR_ENUM.ST_LEVEL_20051,
                (int)Constant.SHACAR_ENUM.ST_LEVEL_COMMOM,
                AwardRankManager.CurrentEntity.matchId.Value,
                0,
                AwardRankManager.CurrentEntity.GetTrackInfo().Id,
                AwardRankManager.CurrentEntity.trackDir.Value,
                AwardRankManager.CurrentEntity.trackLap.Value,
                (int)EntityAwardRank.GetUserRecode(AwardRankManager.CurrentEntity.matchId.Value));
            VehicleInfo playInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
            // The racer count is the AI list size plus one for the player.
            RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(levelInfo, playInfo, AwardRankManager.CurrentAIInfo, AwardRankManager.CurrentEntity), playInfo, AwardRankManager.CurrentAIInfo.aiList.Count + 1, true);
        }
        else
        {
            if(carView.CheckLimit())
            {
                carView.ChangeToLimitCar(null);
                return;
            }
            else
            {
                StartGameInvoke();
            }
        }
        YAdsController.ShowFullVideo(2, "进入游戏弹出全屏视频");
    }

    /// <summary>
    /// Offers a video for N2O before racing. StartGameafterAds and StartGame are passed in the same
    /// order as the Watch and Play labels.
    /// </summary>
    public void FreeN2OBeforeStart(GameObject button)
    {
        // Points the ads handler's refresh callback at this view, so the handler can refresh it
        // after the reward.
        CommonSceneAdsHandler.instance.delRefresh = carView.Refresh;
        ComponentConstant.CreateDialog(null,this,"Free N2Os","Watch video to get 3 N2Os.",StartGameafterAds,StartGame,"Watch","Play");
    }

    void StartGameafterAds(GameObject button)
    {
        CommonSceneAdsHandler.instance.OnFreeN2OConfirm(null);
        // Invoke calls the method by name after 3 seconds, so the string must match
        // StartGameDelayed exactly.
        Invoke("StartGameDelayed",3f);
    }

    /// <summary>
    /// Invoke can only call parameterless methods, so this wrapper forwards to StartGame with a
    /// null button.
    /// </summary>
    private void StartGameDelayed()
    {
        StartGame(null);
    }

    /// <summary>
    /// Normal race start, using the level selected in LevelInfoManager. That level is also stored
    /// on RaceGhostManager.currentLevelInfo, and its AI list is loaded only to count racers.
    /// </summary>
    protected void StartGameInvoke()
    {
        // 如果将要出场的Paint是锁定的，则替换为第一个Paint
        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
            carView.UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
        }

        AudioUtil.PlaySoundEffect(carView.soundContinue);

        // 如果是第一次点击Loading,则进行友盟统计2
        UMengConstant.CheckFirstClickLoading();


        LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();

        RaceGhostManager.currentLevelInfo = levelInfo;

        AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(levelInfo.Id);
        VehicleInfo playInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, CarInfoManager.GetCurrentCarInfo());
        RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(levelInfo, playInfo), playInfo, aiInfos.Length + 1, true);
    }

    /// <summary>
    /// Create calls this for both new and reused instances, so it runs repeatedly. It rebinds the
    /// shared controller, shows its operate view, takes over its carShowWidget and redraws the car.
    /// </summary>
    public void Init(CommonController controller)
    {
        commonController=controller;
        if(commonController)
        {
            commonController.ShowOperateView();
        }
        carView.carShowWidget = commonController.carShowWidget;
        
        if(carView.IsResultFailEntry)
        {
            // 如果是作为场景装饰的车模
            carView.carShowWidget.carView.SetActive(false);
        }
        carView.UpdateCar();
    }
    public override void Back(GameObject button)
    {
        // A shop panel counts as open when its in-offset equals its UIAnchor's current
        // pixelOffset. In that case Back only hides the panels and does not leave.
        if(carView.titleBar.panelN2OShop.positionOffSetIn == carView.titleBar.panelN2OShop.gameObject.GetComponent<UIAnchor>().pixelOffset
           || carView.titleBar.panelCoinShop.positionOffSetIn == carView.titleBar.panelCoinShop.gameObject.GetComponent<UIAnchor>().pixelOffset)
        {
            carView.titleBar.HideAllPanels();
            return;
        }
        carView.MoveOut();
        // BackInvoke runs 0.1 seconds after MoveOut starts. The name string must match the method.
        Invoke("BackInvoke", 0.1f);
    }

    protected void BackInvoke()
    {
        // A recorded SceneLast takes priority, and -1 means none is recorded. From the result
        // entry, chapter id 9 goes to the exam entry and any other chapter goes to main. Every
        // other entry loads MainScene by name.
        if (SceneConstant.SceneLast != -1)
        {
            SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Car, SceneConstant.SceneLast);
        }
        else
        {
            if (CarController.entry == (int)EntryEnum.result)
            {
                if(LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
                {
                    SceneConstant.ReplaceScene(this,(int)SceneConstant.SceneEnum.Car,(int)EntryEnum.exam);
                }
                else
                {
                    SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Car, (int)EntryEnum.main);
                }
            }
            else
            {
                Application.LoadLevel("MainScene");
            }
        }
    }

    private void GotoLevelView(GameObject button)
    {
        SceneConstant.ReplaceScene(this, (int)SceneConstant.SceneEnum.Car, (int)EntryEnum.main);
    }

    public static void Create(CommonController commonController)
    {
        // Only the first call instantiates ViewCar from Resources. Later calls rerun Init on the
        // kept instance, resume its view and reactivate its GameObject.
        if (instance == null)
        {
            instance = ((GameObject)Instantiate(Resources.Load("Prefab/View/ViewCar"))).GetComponent<CarController>();
            instance.Init(commonController);
        }
        else
	    {
            instance.Init(commonController);
            instance.carView.Resume();
            instance.gameObject.SetActive(true);
	    }

    }
    private void OnVideoButtonClicked(GameObject go)
    {
        CommonSceneAdsHandler.instance.delRefresh = carView.Refresh;
        // The dialog body is a localized template formatted with Constant.getAdsReward. Confirm
        // goes to OnVideoConfirm and no cancel delegate is given.
        ComponentConstant.CreateDialog(null, this,
                                       i18n.GetString((int)StringConstant.XML_STRINGID.ST_ID_ADVERTISE_TITLE),
                                       string.Format(i18n.GetString((int)StringConstant.XML_STRINGID.ST_ID_ADVERTISE_CONTINUE), Constant.getAdsReward), 
                                       new UIEventListener.VoidDelegate(CommonSceneAdsHandler.instance.OnVideoConfirm), null);
    }

    private void OnFreeN2OClicked(GameObject go)
    {
        // Same flow as OnVideoButtonClicked, but with fixed text, and confirm goes to
        // OnFreeN2OConfirm.
        CommonSceneAdsHandler.instance.delRefresh = carView.Refresh;
        ComponentConstant.CreateDialog(null, this,
                                       "Free N2Os",
                                       "Watch video to get 3 N2Os.",
                                       new UIEventListener.VoidDelegate(CommonSceneAdsHandler.instance.OnFreeN2OConfirm), null);
    }

    private void ShowSetting(GameObject button)
    {
        // The settings controller is pushed on the view stack with BacktoCarView as its return
        // callback, and that method's body is empty.
        AbstractController setting = NewSettingController.Create(BacktoCarView);
        PushView(setting);
    }

    private void Close(GameObject button)
    {
        // Quit first closes the avatar drawer if it is in. The exit flow starts only when the
        // drawer is already out.
        if(carView.panelAvatar.positionOffSetIn == carView.drawerAvatar.gameObject.GetComponent<UIAnchor>().pixelOffset)
        {
            HideAvatar(null);
            return;
        }
        ExitGame();
    }

    private void BacktoCarView(GameObject obj)
    { }

    /// <summary>
    /// 定制退出
    /// </summary>
    private void ExitGame()
    {
        // Hands the exit to the platform plugin when its exit setting is on, or when the plugin-id
        // bit mask has either platform flag set. For example, a mask with neither bit and a false
        // setting falls through to the in-game confirm dialog.
        int supportExtraExit = PlatformUtil.Instance.Pay_GetPluginID();
        if (PlatformUtil.Instance.Pay_getSettingSDKExit() ||
               ((supportExtraExit & PlatformUtil.PLUGIN_ID_OPPO) > 0) || ((supportExtraExit & PlatformUtil.PLUGIN_ID_VIVO)) > 0)
        {
            PlatformUtil.ExitExtra();
        }
        else
        {
            ComponentConstant.CreateDialog(null, this, i18n.GetString((int)StringConstant.XML_STRINGID.ST_ID_DLG_TITLE_EXIT),
                i18n.GetString((int)StringConstant.XML_STRINGID.ST_ID_DLG_EXITGAME), ConfirmExit, BacktoCarView);
        }
    }

    private void ConfirmExit(GameObject button)
    {
        Application.Quit();
    }

    public void UpdateUserInfo(GameObject obj)
    {
        // Builds the sprite name from AvatarIndex, so index 3 gives "Avatar_3", and relabels the
        // button with the hero name.
        carView.btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);
        carView.btnUserInfo.SetLabel(GameSettings.HeroName);
    }

    private void ShowAvatar(GameObject btn)
    {
        // Closes any archive dialog before sliding the avatar panel in, then rebinds the button so
        // the next press hides the panel.
        UMengConstant.CheckFirstPersonalView();
        HideArchive(null);
        carView.panelAvatar.In();
        carView.btnUserInfo.SetDelegate(HideAvatar);
    }

    private void HideAvatar(GameObject btn)
    {
        carView.panelAvatar.Out();
        carView.btnUserInfo.SetDelegate(ShowAvatar);
    }

    private void ShowArchive(GameObject btn)
    {
        // Closes the avatar panel so the two are not open at once. The archive dialog then opens
        // on panelMain with HideArchive as its close callback.
        HideAvatar(null);
        UMengConstant.CheckFirstRankView();
        ComponentConstant.CreateArchiveDialog(carView.panelMain, this, HideArchive);
    }

    private void HideArchive(GameObject btn)
    {
        ComponentConstant.RemoveDialogArchive();
    }
}
