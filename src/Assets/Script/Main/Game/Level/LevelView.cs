/*
 * Runs the chapter-select screen: a ring of chapter items that scrolls sideways, with prev and
 * next arrows, a page index and a title bar. Start hands the owner's delegates to the buttons,
 * then Init builds one ItemChapterWidget per chapter below CPT_EXAM over several frames and goes
 * back to the saved page. GameSettings.IndexLevelPage is the shared current page.
 * StartUpdateLevelPageIndex centers the grid on that chapter, shows only it and its neighbours,
 * and moves far items across so the ring wraps. Resume and Refresh reload coin counts, level info
 * and the free-coins button after other screens change them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelView : AbstractView
{
    /// <summary>
    /// Depth of the scroll panel while the main panel is shown; HidePanMain lowers it by 2.
    /// </summary>
    private const int DEPTH_VIEW_SCROLL = 0;
    private bool isChapterNewShow = false;

    public GameObject panelMain;

    public NewTitleBarInfoWidget titleBar;

    public GameObject[] imgLoadingArray;

    public GameObject viewScroll;
    public GameObject itemGrid;

    public ImageButtonWidget imgPrev;
    public ImageButtonWidget imgNext;

    public ItemIndexWidget itemIndex;

    public LabelButtonWidget btnFreeCoins;

    public AudioClip soundContinue;

    public LabelButtonWidget btnQuit;
    public LabelButtonWidget btnSetting;

    //new add
    public LabelButtonWidget btnArchive;
    public LabelButtonWidget btnUserInfo;
    public DrawerAvatar drawerAvatar;
    public DrawerAnimationWidget panelAvatar;

    // 第1-9章, 考试章在考试界面
    private List<ItemChapterWidget> itemChapterList = new List<ItemChapterWidget>();
    /// <summary>
    /// Cleared by HidePanMain and MoveOut and set by Resume and ShowPanMain; here it is only read
    /// through IsMoveable.
    /// </summary>
    private bool isMoveable = true;

    /// <summary>
    /// Spacing between chapter pages on screen; it is computed when the component is created, so a
    /// later change to Constant.ratioWidth is not picked up.
    /// </summary>
    private int itemWidth = (int)(ItemChapterWidget.WIDTH * Constant.ratioWidth);

    //==================================================
    //事件声明
    //==================================================
    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delShowCarSelect;
    public UIEventListener.VoidDelegate delShowStore;
    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delFreeCoins;
    public UIEventListener.VoidDelegate delQuit;
    public UIEventListener.VoidDelegate delSetting;

    // 场景里的对象, 由 LevelController 设置 (预制体里不连)
    [System.NonSerialized]
    public CommonController commonController;
    public LevelController levelController;

    private void Awake()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        // Gives the title bar its own UIPanel, separate from the scroll panel whose depth is set
        // above.
        titleBar.gameObject.AddComponent<UIPanel>();
    }

    public void Resume()
    {
        // Turns dragging back on and refreshes every level item of every chapter, as well as the
        // coins and the free-coins button.
        isMoveable = true;
        viewScroll.GetComponent<UIDraggablePanel>().enabled = true;
        titleBar.UpdateData(null);
        foreach (ItemChapterWidget item in itemChapterList)
        {
            foreach (NewItemLevelWidget level in item.NewItemLevelList)
            {
                level.UpdateInfo();
            }
        }
        UpdateBtnVideo();
    }

    private void Start()
    {
        // The delegate values at Start time are handed to the buttons, so owners have to assign
        // them before the first frame.
        imgPrev.SetDelegate(delSelectPrev);
        imgNext.SetDelegate(delSelectNext);

        TweenPosition posPrev = imgPrev.GetComponentInChildren<TweenPosition>();
        // Arrow tween end points are scaled by the screen ratios on x and y only; for example from
        // (20, 0, 0) with ratioWidth 1.5 becomes (30, 0, 0).
        posPrev.from = Vector3.Scale(posPrev.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        posPrev.to = Vector3.Scale(posPrev.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        TweenPosition posNext = imgNext.GetComponentInChildren<TweenPosition>();
        posNext.from = Vector3.Scale(posNext.from, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        posNext.to = Vector3.Scale(posNext.to, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));

        btnQuit.SetDelegate(delQuit);
        btnSetting.SetDelegate(delSetting);

        btnArchive.SetLabel(ArchiveInfoManager.SkillPoint.ToString());
        btnArchive.SetFGImg(ArchiveInfoManager.GetCurrentArchivement().Icon);
        btnUserInfo.SetLabel(GameSettings.HeroName);
        btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);

        titleBar.btnBack.SetDelegate(delBack);
        titleBar.SetStateSingleLine(i18n.GetString(I18nType.MAIN_LEVEL), null);

        // Init runs as a coroutine, so itemChapterList is still empty during the first frames;
        // methods that index it must not run before Init finishes.
        StartCoroutine(Init());

        UpdateBtnVideo();
    }

    public IEnumerator Init()
    {
        // Each yield waits one frame, which spreads building the chapters over several frames
        // behind the loading images.
        itemIndex.Init(ChapterInfoData.CPT_EXAM, 40, 79);
        yield return 0;

        for (int i = 0; i < ChapterInfoData.CPT_EXAM; i++)
        {
            // Refresh only updates coins and the video button, while RefreshAllItem, passed twice,
            // also refreshes all levels and re-centers the current page.
            ItemChapterWidget item = ItemChapterWidget.Create(this, itemGrid, i, levelController, commonController, delShowCarSelect, delShowStore,
                                                              new UIEventListener.VoidDelegate(Refresh), new UIEventListener.VoidDelegate(RefreshAllItem), new UIEventListener.VoidDelegate(RefreshAllItem));
            itemChapterList.Add(item);
            item.Hide();
        }
        yield return 0;

        for (int i = 0; i < imgLoadingArray.Length; i++)
        {
            // Chapters are built hidden and all shown once the loading images are off;
            // RestoreLevelPageIndex then hides the ones away from the current page.
            imgLoadingArray[i].SetActive(false);
        }
        foreach (ItemChapterWidget item in itemChapterList)
        {
            item.Show();
        }

        RestoreLevelPageIndex();

        yield return 0;
    }

    // 章节解锁或换页后, 刷新关卡并回到当前页
    private void RefreshAllItem(GameObject obj)
    {
        Resume();
        // Re-centers on the same page with no direction and no distance.
        StartUpdateLevelPageIndex(0, null);
    }

    public void Refresh(GameObject obj)
    {
        titleBar.UpdateData(null);
        UpdateBtnVideo();
    }

    private void UpdateTransform()
    {
        float centerXPos = itemChapterList[GameSettings.IndexLevelPage].transform.localPosition.x;

        for (int i = 0; i < itemChapterList.Count; i++)
        {
            float perXPos = itemChapterList[i].transform.localPosition.x;
            // The page offset comes from positions, truncated toward zero. Items half the list or
            // more away move a full ring width. With 9 items w apart and the current one at x = 0,
            // the item at 8w gives page -8, which is at most -4, so it moves to -w and sits just
            // left of item 0.
            int page = (int)((centerXPos - perXPos) / itemWidth);
            if (page >= itemChapterList.Count / 2)
            {
                itemChapterList[i].transform.localPosition += new Vector3(itemWidth * itemChapterList.Count, 0, 0);
            }
            else if (page <= -itemChapterList.Count / 2)
            {
                itemChapterList[i].transform.localPosition -= new Vector3(itemWidth * itemChapterList.Count, 0, 0);
            }
        }
    }

    private void RestoreLevelPageIndex()
    {
        // Clamps the saved page into 0 to Count - 1, so a saved 12 with 9 chapters becomes 8.
        if (GameSettings.IndexLevelPage < 0)
        {
            GameSettings.IndexLevelPage = 0;
        }
        if (GameSettings.IndexLevelPage > itemChapterList.Count - 1)
        {
            GameSettings.IndexLevelPage = itemChapterList.Count - 1;
        }

        // The scroll panel is shifted left by one page width per page and its clip center is
        // shifted right by the same amount, so the saved page starts in view.
        viewScroll.transform.localPosition = new Vector3(-itemWidth * GameSettings.IndexLevelPage, -50 * Constant.ratioChanged + 70, 0);
        viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * GameSettings.IndexLevelPage, 0, 800, 400);

        StartUpdateLevelPageIndex(0, 0);
    }

    /// <summary>
    /// 0: none
    /// 1: left2right
    /// -1: right2left
    /// </summary>
    public void StartUpdateLevelPageIndex(int direction, int? distance)
    {
        UpdateIndexTip();

        // The shared page index picks the chapter that UICenterOnChild centers on; the wrap in
        // UpdateTransform runs after the recenter.
        itemGrid.GetComponent<UICenterOnChild>().closestObj = itemChapterList[GameSettings.IndexLevelPage].transform;
        itemGrid.GetComponent<UICenterOnChild>().Recenter();

        UpdateTransform();
    }

    public void UpdateIndexTip()
    {
        itemIndex.SetIndex(GameSettings.IndexLevelPage);
        imgPrev.Show();
        imgNext.Show();
        // The arrow position and fade tweens are reset on every page change.
        imgPrev.GetComponentInChildren<TweenPosition>().Reset();
        imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
        imgNext.GetComponentInChildren<TweenPosition>().Reset();
        imgNext.GetComponentInChildren<TweenAlpha>().Reset();

        for (int i = 0; i < itemChapterList.Count; i++)
        {
            // Only the current chapter and the ones right next to it stay shown; at the ends the
            // chapter at the other end is shown too, since the ring wraps. With 9 chapters, page 0
            // shows 8, 0 and 1, and page 8 shows 7, 8 and 0.
            if (i < GameSettings.IndexLevelPage - 1 || i > GameSettings.IndexLevelPage + 1)
            {
                itemChapterList[i].Hide();
            }
            else
            {
                itemChapterList[i].Show();
            }
        }

        if (GameSettings.IndexLevelPage == 0)
        {
            itemChapterList[itemChapterList.Count - 1].Show();
        }

        if (GameSettings.IndexLevelPage == itemChapterList.Count - 1)
        {
            itemChapterList[0].Show();
        }
    }

    public ItemLevelWidget GetItemChapterWidget(int index)
    {
        // Returns the ItemLevelWidget on that chapter's object; index has to be in range of the
        // built chapters.
        return itemChapterList[index].GetComponent<ItemLevelWidget>();
    }

    public void SetNeededController(LevelController controller, CommonController commonController)
    {
        this.commonController = commonController;
        // The level controller goes to the title bar, which uses it when it builds shop items.
        titleBar.SetNeededController(controller, commonController);
    }

    public bool IsMoveable
    {
        get { return isMoveable; }
        set { isMoveable = value; }
    }

    public bool IsChapterNewShow
    {
        get { return isChapterNewShow; }
        set { isChapterNewShow = value; }
    }

    public void ShowPanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.GetComponent<DrawerAnimationWidget>().In();
        panelMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
        isMoveable = true;
    }

    public void HidePanMain()
    {
        // Sends the scroll panel two depth steps below its normal value, slides the title bar out
        // and moves the main panel to x = -1000, which also stops paging.
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL - 2;
        titleBar.GetComponent<DrawerAnimationWidget>().Out();
        panelMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
        isMoveable = false;
    }

    // 离开关卡界面, 不再翻页
    public void MoveOut()
    {
        isMoveable = false;
    }

    public void UpdateBtnVideo()
    {
        // The free-coins button is shown, and its delegate bound again, only while
        // MainView.ShouldShowFreeCoins holds; otherwise it is hidden.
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
}
