/*
 * Drives the car selection screen, where the player browses cars, reads speed and acceleration
 * upgrade progress, previews and buys paints, unlocks cars and then either starts the selected
 * race or returns to level selection. The caller sets the static entry (and rmdCarId) before the
 * view wakes; Awake copies entry into the instance and Start then builds the title bar, price
 * labels and the first car display from it. Actual work such as buying, upgrading or switching
 * cars is handed out through the public VoidDelegate fields, which the owning controller must
 * assign before Start binds them to buttons. UpdateCar is the common refresh path, re-run after
 * every car change, and the paint list, buy buttons and lock state are all rebuilt from
 * CarInfoManager's current car.
 */
using System;
using UnityEngine;

public class CarView : AbstractView
{
    private const int PROGRESS_WIDTH = 138;
    private const int PROGRESS_DURABILITY = 130;
    public LabelButtonWidget btnFreeCoins;
    public LabelButtonWidget btnFreeN2O;

    private const String STR_ICON_RANK = "Icon";

    public CarShowWidget carShowWidget;

    public NewTitleBarInfoWidget titleBar;

    private CommonController commonController;
    private AbstractController controller;

    public GameObject backCollider;

    private bool isUpgradeMode = true;
    public GameObject panSymbol;
    public UISprite imgClass;
    public UILabel labelCarName;
    public GameObject panSwitch;
    public ImageButtonWidget btnPrev;
    public ImageButtonWidget btnNext;
    public GameObject imgLock;
    public LabelButtonWidget btnUnlockCarCoin;
    public LabelButtonWidget btnUnlockCarRMB;

    // panMain
    public GameObject panMain;
    public DrawerAnimationWidget panPerformance;

    public UILabel labelMaxspeed;
    public LabelButtonWidget[] progressMaxspeed;
    public UILabel labelRealMaxSpeed;
    public UILabel labelRealMaxMaxSpeed;

    public UILabel labelAccele;
    public LabelButtonWidget[] progressAccele;
    public UILabel labelRealAccele;
    public UILabel labelRealMaxAccele;

    public LabelButtonWidget btnFunction;
    public SwitcherAnimationWidget switchPaintAndUpgrade;
    public DrawerAnimationWidget panChangePaint;
    public DrawerAnimationWidget panChangePaintController;
    public GameObject containerItemPaint;
    public LabelButtonWidget btnUnlockAllPaint;
	public UILabel labelUnlock;
    public GameObject imgBuyCar;

    public LabelButtonWidget btnMain;

    public LabelButtonWidget btnUpgrade;
    public GameObject upgradeHighLight;

    public GameObject textMax;

    public LabelButtonWidget btnSuperGift;

    public AudioClip soundUpgrade;
    public AudioClip soundContinue;
    public AudioClip soundSwitch;

    public GameObject circleInside;
    public GameObject circleMiddle;
    public UILabel labelNoAds;
    public LabelButtonWidget btnQuit;
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnArchive;
    public LabelButtonWidget btnUserInfo;

    public DrawerAvatar drawerAvatar;
    public DrawerAnimationWidget panelAvatar;

    public GameObject panelMain;
    public UILabel labelPaint;
    public UILabel labelPaintDisable;
    public UILabel labelUpgrade;
    public UILabel labelUpgradeDisable;

    public TweenPosition car;

    /// <summary>
    /// Entry context read from the static entry; Start, ShowCarLocked and the IsGarageEntry /
    /// IsResultFailEntry properties branch on these integer values.
    /// </summary>
    public enum EntryEnum
    {
        normal = 0,
        garage = 1,
        test = 2,
        resultFailUpgrade = 3,
        resultFailBetterCar = 4
    }

    enum StateEnum
    {
        LockRMB = 0,
        LockCoinRMB = 1,
        Upgrade = 2,
    }

    private GameObject objCarUpgrade;
    public GameObject ObjCarUpgrade
    {
        set { objCarUpgrade = value; }
        get { return objCarUpgrade; }
    }

    private GameObject objCarEquip;
    public GameObject ObjCarEquip
    {
        set { objCarEquip = value; }
        get { return objCarEquip; }
    }

    private bool isEquipView;
    private bool isPaintView;
    private bool isUpgradeView;

    /// <summary>
    /// Per-instance copy of the static entry, captured in Awake so later changes to the static
    /// field do not affect this view.
    /// </summary>
    private int entryCurrent;

    /// <summary>
    /// Set by the caller before the view is created; Awake consumes it and resets it to normal (0),
    /// so a view opened without setting it again starts in normal mode.
    /// </summary>
    public static int entry;

    /// <summary>
    /// Car suggested after a failed race, read only for the resultFailBetterCar entry; -1 means
    /// highlight the upgrade button instead of switching car.
    /// </summary>
    public static int rmdCarId;

    private CarInfo limitCarInfo;

    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;

    public UIEventListener.VoidDelegate delBuyCar;

    public UIEventListener.VoidDelegate delTestDirve;

    public UIEventListener.VoidDelegate delChangePaint;
    public UIEventListener.VoidDelegate delUnlockAllPaint;

    public UIEventListener.VoidDelegate delSwitchPaint;
    public UIEventListener.VoidDelegate delUpgrade;
    public UIEventListener.VoidDelegate delContinue;
    public UIEventListener.VoidDelegate delStartGame;

    public UIEventListener.VoidDelegate delGotoLevelView;

    public UIEventListener.VoidDelegate delBack;

    public UIEventListener.VoidDelegate delFreeCoins;
    public UIEventListener.VoidDelegate delFreeN2O;

    public UIEventListener.VoidDelegate delQuit;
    public UIEventListener.VoidDelegate delSetting;

    CarInfo giftCarInfo;
    /// <summary>
    /// Runs before Start, so entryCurrent is already fixed when Start and ShowCarLocked branch on
    /// it.
    /// </summary>
    void Awake()
    {
        entryCurrent = entry;
        entry = 0;
    }

    /// <summary>
    /// Shows the free-coins button and binds delFreeCoins only while MainView allows it; re-checked
    /// on every car change and on Resume.
    /// </summary>
    public void UpdateBtnVideo()
    {
        if (MainView.ShouldShowFreeCoins())
        {
            btnFreeCoins.gameObject.SetActive(true);
            btnFreeCoins.SetDelegate(delFreeCoins);
        }
        else
        {
            btnFreeCoins.gameObject.SetActive(false);
        }
    }

    public void UpdateBtnFreeN2O()
    {
        btnFreeN2O.gameObject.SetActive(false);
    }

    /// <summary>
    /// Spins the two decorative circles in opposite directions at 40 and 36 degrees per second,
    /// frame-rate independent through Time.deltaTime.
    /// </summary>
    void Update()
    {
        circleInside.transform.localEulerAngles += new Vector3(0, 0, 40 * Time.deltaTime);
        circleMiddle.transform.localEulerAngles -= new Vector3(0, 0, 36 * Time.deltaTime);

        {
            // One-time entry-fee notice for award-rank races: Start clears hasDeductFee, and the
            // first Update afterwards sets it, so the toast appears at most once per view and only
            // when the match is not free.
            if (SceneConstant.isAwardRank)
            {
                if (!hasDeductFee)
                {
                    hasDeductFee = true;

                    if (!AwardRankManager.CurrentEntity.isMatchFree())
                    {
                        String information = String.Format(i18n.GetString(203), AwardRankManager.CurrentEntity.costValue.Value);
                        ToastWidget.Toast(information);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Refreshes the title bar and the two free-reward buttons, for example after returning from
    /// another screen; Refresh is the GameObject-callback form for button or event use.
    /// </summary>
    public void Resume()
    {
        titleBar.UpdateData(null);

        UpdateBtnVideo();
        UpdateBtnFreeN2O();
    }

    public void Refresh(GameObject go)
    {
        Resume();
    }

    /// <summary>
    /// Clears the fail-screen hints (upgrade highlight, buy image) because they apply only to the
    /// car chosen on entry, then lets the controller switch car.
    /// </summary>
    void SelectPrev(GameObject btn)
    {
        Debug.Log("!! CarView SelectPrev =====");
        upgradeHighLight.SetActive(false);
        imgBuyCar.SetActive(false);
        delSelectPrev(null);
        // Random.Range(0, 10) returns an int from 0 to 9, so values 0 and 1 pass and the static
        // Java call runs on about 2 in 10 presses.
        if (UnityEngine.Random.Range(0, 10) < 2)
        {
            AndroidJavaClass javaClass = new AndroidJavaClass("org.roid.sharp.ILBridge");
            javaClass.CallStatic("mediaLoadInter");
        }
    }

    void SelectNext(GameObject btn)
    {
        Debug.Log("!! CarView SelectNext =====");
        upgradeHighLight.SetActive(false);
        imgBuyCar.SetActive(false);
        delSelectNext(null);
        if (UnityEngine.Random.Range(0, 10) < 2)
        {
            AndroidJavaClass javaClass = new AndroidJavaClass("org.roid.sharp.ILBridge");
            javaClass.CallStatic("mediaLoadInter");
        }
    }

    /// <summary>
    /// Wires all buttons, fills localized labels and prices, builds the title bar for the entry
    /// context, applies any forced or suggested car, and finally shows the current car through
    /// UpdateCar.
    /// </summary>
    void Start()
    {
        ParticleConstant.ShowEffectItemLight(textMax.gameObject, textMax.GetComponent<UIWidget>());
        UIEventListener.Get(backCollider).onClick = delSwitchPaint;
        btnPrev.SetDelegate(SelectPrev);
        btnNext.SetDelegate(SelectNext);
        {
            TweenPosition tp = btnPrev.GetComponentInChildren<TweenPosition>();
            // Scales the arrow buttons' tween endpoints by the screen ratios so their slide
            // animation covers the same relative distance on any resolution.
            tp.from = Vector3.Scale(tp.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
            tp.to = Vector3.Scale(tp.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        }
        {
            TweenPosition tp = btnNext.GetComponentInChildren<TweenPosition>();
            tp.from = Vector3.Scale(tp.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
            tp.to = Vector3.Scale(tp.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        }

        btnQuit.SetDelegate(delQuit);
        btnSetting.SetDelegate(delSetting);

        btnArchive.SetLabel(ArchiveInfoManager.SkillPoint.ToString());
        btnArchive.SetFGImg(ArchiveInfoManager.GetCurrentArchivement().Icon);
        btnUserInfo.SetLabel(GameSettings.HeroName);
        btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);

        btnUpgrade.SetDelegate(delUpgrade);

        btnFunction.SetDelegate(SwitchFunction);

        // Starts the paint/upgrade switcher in the state matching isUpgradeMode, which is true
        // here, so the upgrade side shows first.
        switchPaintAndUpgrade.Init(!isUpgradeMode);

        btnUnlockAllPaint.SetDelegate(delUnlockAllPaint);

        titleBar.btnBack.SetDelegate(delBack);

        labelPaint.text = String.Format(i18n.GetString(99));
        labelPaintDisable.text = String.Format(i18n.GetString(99));
        labelUpgrade.text = String.Format(i18n.GetString(98));
        labelUpgradeDisable.text = String.Format(i18n.GetString(98));

        btnMain.SetLabel(String.Format(i18n.GetString(107)));

        {
            // Unlock-all-paint price: TypeCurrency 1 shows the in-game currency amount; otherwise
            // the price comes from a store product matched by pay code, or, failing that, from
            // Currency divided by 100.
            if (ShopInfoData.datas[52].BuyInfo.TypeCurrency == 1)
            {
                btnUnlockAllPaint.SetLabel(String.Format(i18n.GetString(493), ShopInfoData.datas[52].BuyInfo.Currency.ToString(), i18n.GetString(9)));
            }
            else
            {
                int index = PaymentSettings.GetPayPointFromBuyID(52);

                ProductInfo productInfo = null;
                // A product lookup is tried only when a pay point exists for buy ID 52 and the
                // current pay way is 524288; a pay code of "0000" skips the lookup and falls back
                // to the stored price.
                if (index != -1 && Payment.CurrentPayWay == 524288)
                {
                    string textCode = ((PayAnd_Intouch)Payment.PayPlugin).GetPayCode(index);

                    if (!textCode.Equals("0000"))
                    {
                        productInfo = ProductInfoManager.GetInstance().GetProduct(textCode);
                    }
                }

                if (productInfo == null)
                {
                    if (Payment.CurrentPayWay == 524288)
                    {
                        btnUnlockAllPaint.SetLabel(String.Format(i18n.GetString(493), String.Format(i18n.GetString(505), (ShopInfoData.datas[52].BuyInfo.Currency / 100).ToString()), String.Empty));
                    }

                    else
                    {
                        btnUnlockAllPaint.SetLabel(String.Format(i18n.GetString(493), String.Format(i18n.GetString(505), ((float)ShopInfoData.datas[52].BuyInfo.Currency / 100f).ToString()), String.Empty));
                    }
                }
                else
                {
                    btnUnlockAllPaint.SetLabel(String.Format(i18n.GetString(493), String.Format(i18n.GetString(505), productInfo.PriceWord), String.Empty));
                }
            }
        }

        if (PaintInfoManager.IsAllPaintUnlocked())
        {
            btnUnlockAllPaint.gameObject.SetActive(false);
        }

        btnUnlockAllPaint.SetDelegate(UnlockAllPaint);
        labelUnlock.text = i18n.GetString(7);

        btnMain.SetDelegate(delStartGame);

        // Garage entry lets the player switch car class from the title bar and resets the selected
        // level to 0; every other entry shows a two-line title describing the race and its car
        // limit.
        if (entryCurrent == (int)EntryEnum.garage)
        {
            titleBar.SetChangeClass(ChangeCarClassTypeC, ChangeCarClassTypeB, ChangeCarClassTypeA, ChangeCarClassTypeS);

            LevelInfoManager.SetSelectedLevelInfo(0);
        }
        else
        {
            String topContent = String.Empty;
            String bottomContent = String.Empty;

            if (SceneConstant.isAwardRank)
            {
                hasDeductFee = false;

                topContent = AwardRankManager.CurrentEntity.name;

                int limitType = AwardRankManager.CurrentEntity.GetLimitTypeId();
                // Each limit type picks a localized hint; types 1, 3 and 5 name the award-rank
                // car, 2, 4 and 6 name a class. Type 5 hides the prev/next arrows so the car
                // cannot be changed.
                switch (limitType)
                {
                    case 0:
                        bottomContent = i18n.GetString(390);
                        break;
                    case 1:
                        bottomContent = String.Format(i18n.GetString(101), CarInfoManager.GetCarInfoById(CarInfoManager.AwardRankFitCarIndex).CarName);
                        break;
                    case 2:
                        bottomContent = String.Format(i18n.GetString(100), ClassInfoData.datas[AwardRankManager.CurrentEntity.GetLimitClassId()].ClassTypeName);
                        break;
                    case 3:
                        bottomContent = String.Format(i18n.GetString(103), CarInfoManager.GetCarInfoById(CarInfoManager.AwardRankFitCarIndex).CarName);
                        break;
                    case 4:
                        bottomContent = String.Format(i18n.GetString(102), ClassInfoData.datas[AwardRankManager.CurrentEntity.GetLimitClassId()].ClassTypeName);
                        break;

                    case 5:
                        bottomContent = String.Format(i18n.GetString(106), CarInfoManager.GetCarInfoById(CarInfoManager.AwardRankFitCarIndex).CarName);
                        btnNext.gameObject.SetActive(false);
                        btnPrev.gameObject.SetActive(false);
                        break;

                    case 6:
                        bottomContent = String.Format(i18n.GetString(105), ClassInfoData.datas[AwardRankManager.CurrentEntity.GetLimitClassId()].ClassTypeName);
                        break;
                }

                titleBar.SetStateDoubleLine(topContent, bottomContent, null);
                titleBar.btnDoubleLine.SetDelegate(ChangeToLimitCar);
            }
            else
            {
                // Regular levels show chapter and level-in-chapter numbers, both one-based; the
                // level number is Id % 6 + 1, so level Id 13 reads as level 2.
                topContent = String.Format(i18n.GetString(79),
                    LevelInfoManager.GetSelectedLevelInfo().ChapterId + 1,
                    LevelInfoManager.GetSelectedLevelInfo().Id % 6 + 1,
                    LevelInfoManager.GetSelectedLevelInfo().TrackInfo.TrackName + " " + LevelInfoManager.GetSelectedLevelInfo().RaceType.ModeName);

                // Chapter 9 levels are numbered from the first exam level instead: if that level's
                // Id is 60 and the selected Id is 62, the title starts with "L-3".
                if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
                {
                    topContent = "L-" + (LevelInfoManager.GetSelectedLevelInfo().Id - LevelInfoManager.GetExamChapter().LevelInfos[0].Id + 1)
                    + " " + i18n.GetString(392);
                }

                bottomContent = LevelInfoManager.GetSelectedLevelInfo().LimitType.Hint;

                int limitType = LevelInfoManager.GetSelectedLevelInfo().LimitType.Id;
                // Limit 3 forces the required car; limit 4 switches class only when the current
                // car's class Id is below LimitId, using 3 - LimitId, so LimitId 2 selects class
                // 1.
                switch (limitType)
                {
                    case 1:
                        bottomContent = String.Format(i18n.GetString(101), CarInfoManager.GetCarInfoById(LevelInfoManager.GetSelectedLevelInfo().LimitId).CarName);
                        break;
                    case 2:
                        bottomContent = String.Format(i18n.GetString(100), ClassInfoData.datas[LevelInfoManager.GetSelectedLevelInfo().LimitId].ClassTypeName);
                        break;
                    case 3:
                        bottomContent = String.Format(i18n.GetString(103), CarInfoManager.GetCarInfoById(LevelInfoManager.GetSelectedLevelInfo().LimitId).CarName);
                        CarInfoManager.ChangeCarById(LevelInfoManager.GetSelectedLevelInfo().LimitId);
                        break;
                    case 4:
                        bottomContent = String.Format(i18n.GetString(102), ClassInfoData.datas[LevelInfoManager.GetSelectedLevelInfo().LimitId].ClassTypeName);

                        if (CarInfoManager.GetCurrentCarInfo().ClassType.Id < LevelInfoManager.GetSelectedLevelInfo().LimitId)
                        {
                            CarInfoManager.ChangeCarByClassId(3 - LevelInfoManager.GetSelectedLevelInfo().LimitId);
                        }
                        break;
                }

                titleBar.SetStateDoubleLine(topContent, bottomContent, null);
                titleBar.btnDoubleLine.SetDelegate(ChangeToLimitCar);
            }
        }

        LevelInfoManager.GetSelectedLevelInfo();

        // Normal entry runs the first-visit check; resultFailBetterCar either highlights the
        // upgrade button (rmdCarId == -1) or shows the buy image and switches to the suggested car
        // before UpdateCar displays it.
        if (entryCurrent == (int)EntryEnum.normal)
        {
            UMengConstant.CheckFirstIntoCar();
        }
        else if (entryCurrent == (int)EntryEnum.resultFailBetterCar)
        {
            if (rmdCarId == -1)
            {
                upgradeHighLight.SetActive(true);
                Debug.Log("resultFailUpgrade");
            }
            else
            {
                imgBuyCar.SetActive(true);
                CarInfoManager.ChangeCarById(rmdCarId);
            }
        }


        UpdateCar();

        // Deactivates the parent object of every scene MeshFilter named "Crazy", searching the
        // whole scene, not just this view.
        MeshFilter[] filters = FindObjectsOfType(typeof(MeshFilter)) as MeshFilter[];

        foreach (MeshFilter filter in filters)
        {
            Debug.Log("carview Mesh name ------------" + filter.name);
            if (filter.name == "Crazy")
            {
                filter.transform.parent.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// True only when a fixed-car limit (3) is not met by the current car or a minimum-class limit
    /// (4) is not reached; all other limit types report false.
    /// </summary>
    public bool CheckLimit()
    {
        bool result = false;
        switch (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id)
        {
            case 3:
                if (CarInfoManager.GetCurrentCarInfo().Id != LevelInfoManager.GetSelectedLevelInfo().LimitId)
                {
                    result = true;
                }
                break;
            case 4:
                if (CarInfoManager.GetCurrentCarInfo().ClassType.Id < LevelInfoManager.GetSelectedLevelInfo().LimitId)
                {
                    result = true;
                }
                break;
        }

        return result;
    }

    /// <summary>
    /// Switches to a car satisfying the race's limit: award-rank races always use the award-rank
    /// car; limits 1 and 3 pick LimitId as a car Id, while 2 and 4 pick class 3 - LimitId (LimitId
    /// 1 gives class 2). Other limit types change nothing.
    /// </summary>
    public void ChangeToLimitCar(GameObject obj)
    {
        if (SceneConstant.isAwardRank)
        {
            CarInfoManager.ChangeCarById(CarInfoManager.AwardRankFitCarIndex);
            UpdateCar();
            return;
        }

        switch (LevelInfoManager.GetSelectedLevelInfo().LimitType.Id)
        {
            case 1:
            case 3:
                CarInfoManager.ChangeCarById(LevelInfoManager.GetSelectedLevelInfo().LimitId);
                UpdateCar();
                break;
            case 2:
            case 4:
                ChangeCarClassType(3 - LevelInfoManager.GetSelectedLevelInfo().LimitId);
                UpdateCar();
                break;
        }
    }

    /// <summary>
    /// Class buttons map C, B, A, S to class Ids 0, 1, 2, 3 passed to
    /// CarInfoManager.ChangeCarByClassId.
    /// </summary>
    void ChangeCarClassTypeC(GameObject btn)
    {
        ChangeCarClassType(0);
    }
    void ChangeCarClassTypeB(GameObject btn)
    {
        ChangeCarClassType(1);
    }
    void ChangeCarClassTypeA(GameObject btn)
    {
        ChangeCarClassType(2);
    }
    void ChangeCarClassTypeS(GameObject btn)
    {
        ChangeCarClassType(3);
    }

    void ChangeCarClassType(int type)
    {
        CarInfoManager.ChangeCarByClassId(type);
        UpdateCar();
    }

    /// <summary>
    /// Toggles between upgrade and paint panels; the button's collider centre moves between x 0 and
    /// x -640 so the tappable area follows the switch, and isUpgradeMode flips last so the branch
    /// tests the previous mode.
    /// </summary>
    void SwitchFunction(GameObject btn)
    {
        UMengConstant.CheckFirstSwitch();
        NGUITools.PlaySound(soundSwitch);
        if (isUpgradeMode)
        {
            ShowPaintPanel();
            switchPaintAndUpgrade.On();
            btnFunction.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            HidePaintPanel();
            switchPaintAndUpgrade.Off();
            btnFunction.GetComponent<BoxCollider>().center = new Vector3(-640, 0, 0);
        }

        isUpgradeMode = !isUpgradeMode;
    }

    void ShowPaintPanel()
    {
        panPerformance.Out();
        panChangePaint.In();
        panChangePaintController.In();
    }

    /// <summary>
    /// Leaving paint mode drops a previewed locked paint back to paint 0 and redraws the car, so
    /// the player cannot keep a paint they have not bought.
    /// </summary>
    void HidePaintPanel()
    {
        panPerformance.In();
        panChangePaint.Out();
        panChangePaintController.Out();

        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
            UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().PaintArray[0]);
            ResetBuyBtn(null);
        }
    }

    /// <summary>
    /// Clears all four class highlights, then lights only the one matching the current car's class;
    /// a class Id outside s, a, b, c leaves none lit.
    /// </summary>
    void ResetState()
    {
        titleBar.btnS.imgFG.gameObject.SetActive(false);
        titleBar.btnA.imgFG.gameObject.SetActive(false);
        titleBar.btnB.imgFG.gameObject.SetActive(false);
        titleBar.btnC.imgFG.gameObject.SetActive(false);

        switch (CarInfoManager.GetCurrentCarInfo().ClassType.Id)
        {
            case (int)CarClassType.s:
                titleBar.btnS.imgFG.gameObject.SetActive(true);
                break;
            case (int)CarClassType.a:
                titleBar.btnA.imgFG.gameObject.SetActive(true);
                break;
            case (int)CarClassType.b:
                titleBar.btnB.imgFG.gameObject.SetActive(true);
                break;
            case (int)CarClassType.c:
                titleBar.btnC.imgFG.gameObject.SetActive(true);
                break;
        }
    }

    void OnApplicationPause(bool isPause)
    {
    }

    /// <summary>
    /// Must run before Start and any paint or purchase action, since controller is passed to the
    /// paint items and purchase calls and commonController drives camera and enable/disable calls.
    /// </summary>
    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
        this.commonController = commonController;
        this.controller = controller;
        titleBar.SetNeededController(controller, commonController);

        commonController.ResetFieldOfView4OperateView();
    }

    /// <summary>
    /// Shared refresh after any car change: reward buttons, class highlight, car info panels, then
    /// the 3D car model.
    /// </summary>
    public void UpdateCar()
    {
        UpdateBtnFreeN2O();
        UpdateBtnVideo();

        ResetState();
        CarInfo ci = CarInfoManager.GetCurrentCarInfo();
        UpdateCarInfo();
        carShowWidget.ShowCar(ci);

        UpdateNoAds();
    }

    public void UpdateNoAds()
    {
        Debug.Log("!! CarView UpdateNoAds =====");
        labelNoAds.cachedGameObject.SetActive(!PlatformUtil.DonotShowAds());
        labelNoAds.gameObject.SetActive(false);
    }

    /// <summary>
    /// Class icon sprite name is "Icon" plus the class name, so a class named "A" would load
    /// "IconA".
    /// </summary>
    public void UpdateCarInfo()
    {
        CarInfo carInfo = CarInfoManager.GetCurrentCarInfo();

        labelCarName.text = carInfo.CarName;

        imgClass.spriteName = (STR_ICON_RANK + carInfo.ClassType.ClassTypeName);

        UpdateCarPerformance(carInfo);
        UpdateCarPaintPaenl(carInfo);

        ShowCarLocked(carInfo);
    }

    /// <summary>
    /// Upgrade cost above 0 shows the priced upgrade button; 0 or less shows the MAX marker and
    /// also clears the upgrade highlight.
    /// </summary>
    private void UpdateCarPerformance(CarInfo info)
    {
        if (info.UpgradeCarCurrency > 0)
        {
            btnUpgrade.imgBG.gameObject.SetActive(true);
            btnUpgrade.imgFG.gameObject.SetActive(true);
            btnUpgrade.label.gameObject.SetActive(true);
            textMax.SetActive(false);
            btnUpgrade.SetLabel(info.UpgradeCarCurrency.ToString());
        }
        else
        {
            textMax.SetActive(true);
            upgradeHighLight.SetActive(false);
            btnUpgrade.imgBG.gameObject.SetActive(false);
            btnUpgrade.imgFG.gameObject.SetActive(false);
            btnUpgrade.label.gameObject.SetActive(false);
        }

        // Five progress segments: those below the current level are filled, the one at the current
        // level shows the gain to the next level, later ones are blank. At level 2 segments 0 and
        // 1 fill and segment 2 shows UpgradeInfos[3].MaxSpeed minus the current max speed.
        for (int i = 0; i < 5; i++)
        {
            // Both bars follow CurrentMaxSpeedLevel; at a level of 5 or more no segment matches,
            // so every segment is filled and no gain is shown.
            if (i == info.CurrentMaxSpeedLevel)
            {
                progressMaxspeed[i].imgFG.gameObject.SetActive(false);
                progressAccele[i].imgFG.gameObject.SetActive(false);

                progressMaxspeed[i].label.gameObject.SetActive(true);
                progressAccele[i].label.gameObject.SetActive(true);

                progressMaxspeed[i].label.text = "+" + (info.UpgradeInfos[i + 1].MaxSpeed - info.CurrentMaxSpeed);
                progressAccele[i].label.text = "+" + (info.UpgradeInfos[i + 1].Accele - info.CurrentAccele);
            }
            if (i < info.CurrentMaxSpeedLevel)
            {
                progressMaxspeed[i].imgFG.gameObject.SetActive(true);
                progressAccele[i].imgFG.gameObject.SetActive(true);

                progressMaxspeed[i].label.gameObject.SetActive(false);
                progressAccele[i].label.gameObject.SetActive(false);
            }
            if (i > info.CurrentMaxSpeedLevel)
            {
                progressMaxspeed[i].imgFG.gameObject.SetActive(false);
                progressAccele[i].imgFG.gameObject.SetActive(false);

                progressMaxspeed[i].label.gameObject.SetActive(false);
                progressAccele[i].label.gameObject.SetActive(false);
            }
        }

        labelMaxspeed.text = i18n.GetString(97);
        labelAccele.text = i18n.GetString(96);

        labelRealMaxSpeed.text = info.CurrentMaxSpeed.ToString();
        labelRealAccele.text = info.CurrentAccele.ToString();

        {
            // The "max" figures come from the last UpgradeInfos entry, the fully upgraded values.
            labelRealMaxMaxSpeed.text = info.UpgradeInfos[info.UpgradeInfos.Length - 1].MaxSpeed.ToString();
            labelRealMaxAccele.text = info.UpgradeInfos[info.UpgradeInfos.Length - 1].Accele.ToString();
        }
    }
    
    /// <summary>
    /// Callback after buying all paints: hides the unlock button and lets each paint item redraw
    /// its own locked state.
    /// </summary>
    public void UnlockAllPaintSuccess(GameObject obj)
    {
        btnUnlockAllPaint.gameObject.SetActive(false);

        ItemPaintWidget[] itemWidgetArray = containerItemPaint.GetComponentsInChildren<ItemPaintWidget>();
        {
            foreach (ItemPaintWidget itemWidget in itemWidgetArray)
            {
                itemWidget.UpdateInfo();
            }
        }
    }

    void UnlockAllPaint(GameObject obj)
    {
        PaintInfoManager.UnlockAll(controller, UnlockAllPaintSuccess);
    }

    /// <summary>
    /// Rebuilds one paint item per entry in PaintArray. DestroyImmediate is used because
    /// ResetBuyBtn runs in the same frame and a deferred Destroy would still leave the old items in
    /// GetComponentsInChildren.
    /// </summary>
    private void UpdateCarPaintPaenl(CarInfo info)
    {
        {
            foreach (ItemPaintWidget iw in containerItemPaint.GetComponentsInChildren<ItemPaintWidget>())
            {
                GameObject.DestroyImmediate(iw.gameObject);
            }
        }

        {
            for (int i = 0; i < info.PaintArray.Length; i++)
            {
                ItemPaintWidget.Create(containerItemPaint, controller, i, info.PaintArray.Length, ChangePaint, ResetBuyBtn);
            }
        }

        // A locked paint cannot stay selected when a car is shown, so selection falls back to
        // paint 0 before the buy buttons are laid out.
        if (CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint().IsLocked)
        {
            CarInfoManager.GetCurrentCarInfo().ChangePaint(0);
        }

        ResetBuyBtn(null);
    }

    /// <summary>
    /// Chooses the focused paint index, the clicked item if btn matches one, otherwise the car's
    /// selected paint. Items at or before it move back, items after it move forward, and only the
    /// focused item shows its buy button. With 4 items and index 1: items 0 and 1 back, 1 with buy
    /// button, 2 and 3 forward.
    /// </summary>
    void ResetBuyBtn(GameObject btn)
    {
        ItemPaintWidget[] itemWidgetArray = containerItemPaint.GetComponentsInChildren<ItemPaintWidget>();
        int i = CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaintIndex();

        for (int j = 0; j < itemWidgetArray.Length; j++)
        {
            itemWidgetArray[j].HideBuyBtn();

            if (btn != null && itemWidgetArray[j].gameObject == btn)
            {
                i = j;
            }
        }

        for (int j = 0; j < itemWidgetArray.Length; j++)
        {
            if (j < i)
            {
                itemWidgetArray[j].MoveBack();
            }
            if (j == i)
            {
                itemWidgetArray[j].MoveBack();
                itemWidgetArray[j].ShowBuyBtn();
            }
            if (j > i)
            {
                itemWidgetArray[j].MoveForward();
            }
        }
    }

    /// <summary>
    /// Item callback after the selection changed; redraws the car with whatever paint is now
    /// selected.
    /// </summary>
    void ChangePaint(GameObject btn)
    {
        UpdateCarPaint(CarInfoManager.GetCurrentCarInfo().GetCurrentSelectedPaint());
    }

    public void UpdateCarPaint(PaintInfo info)
    {
        Debug.Log("Current Paint Id is : " + info.Id);
        carShowWidget.UpdateCarPaint(info);
    }

    /// <summary>
    /// Chapter 9 levels need a ticket purchase if not yet bought, and StartSuccess runs as the
    /// purchase callback; every other level starts straight away.
    /// </summary>
    private void StartGame(GameObject btn)
    {
        if (LevelInfoManager.GetSelectedLevelInfo() != null
            && LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9
            && !LevelInfoManager.IsExamBuyed(LevelInfoManager.GetSelectedLevelInfo().Id))
        {
            BuyInfoModel.Buy(LevelInfoManager.GetSelectedLevelInfo().TicketInfo.BuyInfo, controller, StartSuccess, null, false);
        }
        else
        {
            StartSuccess(null);
        }
    }

    /// <summary>
    /// Plays the car's exit tween, then starts the race 0.3 s later through Invoke, which looks up
    /// RealStart by its string name, so renaming that method would silently break the start.
    /// </summary>
    private void StartSuccess(String msg)
    {

        car.PlayForward();
        Invoke("RealStart", 0.3f);
    }

    protected void RealStart()
    {
        delStartGame(null);
    }

    /// <summary>
    /// Locked cars turn the main button and both unlock buttons into buy buttons; PharseType 0
    /// shows the money price, any other type shows the coin price. Unlocked cars get "go to levels"
    /// in the garage and "start" elsewhere.
    /// </summary>
    private void ShowCarLocked(CarInfo info)
    {
        if (info.IsLocked)
        {
            btnMain.SetLabel(i18n.GetString(7));
            btnMain.SetDelegate(delBuyCar);
            btnUnlockCarCoin.SetDelegate(delBuyCar);
            btnUnlockCarRMB.SetDelegate(delBuyCar);
           
            if (info.BuyShopInfo.PharseType.Id == 0)
            {
                btnUnlockCarRMB.gameObject.SetActive(true);
                btnUnlockCarCoin.gameObject.SetActive(false);

                // Same price lookup as unlock-all-paint: a store product price when available for
                // pay way 524288 and a pay code other than "0000", otherwise PharseCurrency /
                // 100f, so 600 shows as 6.
                int index = PaymentSettings.GetPayPointFromBuyID(info.BuyShopInfo.Id);
                ProductInfo productInfo = null;
                if (index != -1 && Payment.CurrentPayWay == 524288)
                {
                    string textCode = ((PayAnd_Intouch)Payment.PayPlugin).GetPayCode(index);

                    if (!textCode.Equals("0000"))
                    {
                        productInfo = ProductInfoManager.GetInstance().GetProduct(textCode);
                    }
                }

                if (productInfo == null)
                {
                    if (Payment.CurrentPayWay != 524288)
                    {
                        btnUnlockCarRMB.SetLabel(String.Format(i18n.GetString(505), info.BuyShopInfo.PharseCurrency / 100f) + String.Format(i18n.GetString(467), String.Empty));
                        btnUnlockCarRMB.label.fontSize = 35;
                    }
                    else
                    {
                        btnUnlockCarRMB.SetLabel(String.Format(i18n.GetString(505), info.BuyShopInfo.PharseCurrency / 100f) + String.Format(i18n.GetString(467), String.Empty));
                    }
                }
                else
                {
                    btnUnlockCarRMB.SetLabel(String.Format(i18n.GetString(505), productInfo.PriceWord) + String.Format(i18n.GetString(467), String.Empty));
                    btnUnlockCarRMB.label.fontSize = 35;
                }
            }
            else
            {
                btnUnlockCarRMB.gameObject.SetActive(false);
                btnUnlockCarCoin.gameObject.SetActive(true);
                btnUnlockCarCoin.SetLabel(info.BuyShopInfo.PharseCurrency.ToString());
            }

            imgLock.SetActive(true);
        }
        else
        {
            if (entryCurrent == (int)EntryEnum.garage)
            {
                btnMain.SetLabel(i18n.GetString(107));
                btnMain.SetDelegate(delGotoLevelView);
            }
            else
            {
                btnMain.SetLabel(i18n.GetString(108));
                btnMain.SetDelegate(StartGame);
            }
            imgLock.SetActive(false);
        }
    }

    /// <summary>
    /// Flag mirroring whether Show4Paint or Hide4Paint ran last.
    /// </summary>
    public bool IsPaintView
    {
        get
        {
            return isPaintView;
        }
        set
        {
            isPaintView = value;
        }
    }

    /// <summary>
    /// Full-screen paint preview: widens the car camera, slides panMain to x -1000 and panSwitch to
    /// x 1000, hides the title bar, and moves the back button down by the title bar's vertical
    /// offset so it is placed separately from the bar.
    /// </summary>
    public void Show4Paint()
    {
        commonController.carShowWidget.carShow.ShowMaxView();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
        panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(1000, 0, 0);
        titleBar.GetComponent<DrawerAnimationWidget>().Out();

        titleBar.btnBack.GetComponent<SwitchWidget>().Pos = new Vector3(titleBar.btnBack.transform.localPosition.x, titleBar.btnBack.transform.localPosition.y - titleBar.GetComponent<SwitchWidget>().PosOffset.y, titleBar.btnBack.transform.localPosition.z);

        isPaintView = true;
    }

    /// <summary>
    /// Reverses Show4Paint, restoring the middle camera view, both panels to x 0, the title bar and
    /// the back button's PosIn position.
    /// </summary>
    public void Hide4Paint()
    {
        commonController.carShowWidget.carShow.ShowMiddleView();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
        panSwitch.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
        titleBar.GetComponent<DrawerAnimationWidget>().In();
        titleBar.btnBack.GetComponent<SwitchWidget>().Pos = titleBar.btnBack.GetComponent<SwitchWidget>().PosIn;

        isPaintView = false;
    }

    public void DisableView()
    {
        commonController.DisableView();
    }

    public void EnableView()
    {
        commonController.EnableView();
    }

    public void MoveIn()
    {

    }

    public void MoveOut()
    {

    }

    /// <summary>
    /// Uses the per-instance entry captured in Awake, not the static field, which is already reset
    /// to 0 by then.
    /// </summary>
    public bool IsGarageEntry
    {
        get
        {
            return entryCurrent == (int)EntryEnum.garage;
        }
    }

    public bool IsResultFailEntry
    {
        get
        {
            return entryCurrent == (int)EntryEnum.resultFailBetterCar;
        }
    }

    /// <summary>
    /// Guards the award-rank fee toast in Update; Start sets it to false for award-rank races so
    /// the toast shows once per view.
    /// </summary>
    private bool hasDeductFee = false;
}
