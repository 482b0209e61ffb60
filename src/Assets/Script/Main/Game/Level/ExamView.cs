/*
 * Drives a looping horizontal carousel of exam pages, one per level of the exam chapter. A
 * controller must assign the public delegate fields before Start runs, because Start and
 * UpdateBtnVideo hand their current values to the buttons. Start then runs the Init coroutine,
 * which builds the pages over several frames and restores the saved page. Every page change goes
 * through StartUpdateLevelPageIndex, which reads the shared GameSettings.IndexExamPage, updates
 * the indicator and which pages are visible, recenters the grid, and wraps distant pages to the
 * other side.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ExamView : AbstractView
{
    public enum EntryEnum
    {
        unknow,
        normal,
        result
    }

    private const int DEPTH_VIEW_SCROLL = 0;
    private bool isChapterNewShow = false;

    /// <summary>
    /// Awake reads this into entryCurrent once and then resets it to 0, so a value set before the
    /// view is created applies to that one instance only.
    /// </summary>
    public static int entry = 0;

    public GameObject panelRoot;

    public NewTitleBarInfoWidget titleBar;

    public GameObject panMain;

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

    private List<ItemExamWidget> itemExamList = new List<ItemExamWidget>();
    private int entryCurrent;
    private bool isMoveable = true;

    /// <summary>
    /// Width of one page: 1920 scaled by Constant.ratioWidth. RestoreLevelPageIndex uses it to
    /// place the scroll view on the saved page.
    /// </summary>
    private int itemWidth = (int)(1920 * Constant.ratioWidth);

    //==================================================
    //事件声明
    //==================================================
    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delShowCarSelect;
    public UIEventListener.VoidDelegate delShowStore;
    public UIEventListener.VoidDelegate delRefresh;
    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delFreeCoins;
    public UIEventListener.VoidDelegate delQuit;
    public UIEventListener.VoidDelegate delSetting;

    //==================================================
    //过渡动画
    //==================================================
    private Vector3 sourceViewScrollPos;
    private Vector4 sourceViewScrollClipRange;
    private Vector3 deltaViewScrollPos;
    private Vector4 deltaViewScrollClipRange;
    private float duration2ViewScroll;
    private float elapsed2ViewScroll = 0.0f;

    //==================================================
    //控件
    //==================================================
    public UITexture imgBackground;
    public CommonController commonController;

    private void Awake()
    {
        // HidePanMain lowers this depth by 2 and ShowPanMain restores it, so this value is the
        // baseline both return to.
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.gameObject.AddComponent<UIPanel>();

        // Copy the static entry value, then reset it so a later view does not reuse a stale value.
        entryCurrent = entry;
        entry = 0;
    }

    public void Resume()
    {
        // Redraws the title bar and the info of every page that already exists, for when the view
        // is shown again without being rebuilt.
        titleBar.UpdateData(null);
        foreach (ItemExamWidget item in itemExamList)
        {
            item.ShowInfo();
        }
    }

    private void Start()
    {
        // SetDelegate receives the delegate values as they are now, so delegates assigned after
        // Start never reach these buttons.
        imgPrev.SetDelegate(delSelectPrev);
        imgNext.SetDelegate(delSelectNext);

        TweenPosition posPrev = imgPrev.GetComponentInChildren<TweenPosition>();
        // The arrow tween endpoints are authored for the reference layout and are scaled per axis;
        // with ratioWidth 0.5, a from.x of 40 becomes 20.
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
        // The avatar sprite name is built from the saved index; index 3 gives "Avatar_3".
        btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);

        titleBar.btnBack.SetDelegate(delBack);
        titleBar.SetNeededController(this.GetComponent<ExamController>(), commonController);
        titleBar.SetStateSingleLine(i18n.GetString(183), null);

        // Building the pages in a coroutine spreads the work over several frames.
        StartCoroutine(Init());

        UpdateBtnVideo();
    }

    public IEnumerator Init()
    {
        // Each yield return 0 waits one frame. The indicator is sized first, the pages are created
        // next, and then they are all revealed together.
        itemIndex.Init(LevelInfoManager.GetExamChapter().LevelInfos.Count, 40, 79);
        yield return 0;

        for (int i = 0; i < LevelInfoManager.GetExamChapter().LevelInfos.Count; i++)
        {
            // Each page gets Refresh as its callback, so an action on a page updates the title bar
            // and the free-coins button.
            ItemExamWidget item = ItemExamWidget.Create(this, itemGrid, i, this.GetComponent<ExamController>(), commonController, delShowCarSelect, new UIEventListener.VoidDelegate(Refresh));
            itemExamList.Add(item);
            // Pages start hidden and are shown only after all of them exist and the loading images
            // are turned off.
            item.Hide();
        }
        yield return 0;

        for (int i = 0; i < imgLoadingArray.Length; i++)
        {
            imgLoadingArray[i].SetActive(false);
        }
        foreach (ItemExamWidget item in itemExamList)
        {
            item.Show();
        }

        // This must run after itemExamList is filled, because it indexes into that list.
        RestoreLevelPageIndex();

        yield return 0;
    }

    private void RefreshAllItem(GameObject obj)
    {
        titleBar.delBackToLastView = null;
    }

    public void Refresh(GameObject obj)
    {
        // Re-reads the title bar data and re-evaluates whether the free-coins button is shown.
        titleBar.UpdateData(null);
        UpdateBtnVideo();
    }

    private void UpdateTransform()
    {
        // Distance from the current page is counted in whole page widths, truncated toward zero.
        float centerXPos = itemExamList[GameSettings.IndexExamPage].transform.localPosition.x;

        for (int i = 0; i < itemExamList.Count; i++)
        {
            int currentPage = GameSettings.IndexExamPage;
            float perXPos = itemExamList[i].transform.localPosition.x;
            int page = (int)((centerXPos - perXPos) / (1920 * Constant.ratioWidth));
            // With 6 levels the limit is 6/2 = 3. If page 0 is at x 0, item 5 at 5w gives page -5
            // and is moved left by 6w to -w, just before page 0, so the carousel loops.
            if (page >= LevelInfoManager.GetExamChapter().LevelInfos.Count / 2)
            {
                itemExamList[i].transform.localPosition += new Vector3(1920 * LevelInfoManager.GetExamChapter().LevelInfos.Count * Constant.ratioWidth, 0, 0);
                Debug.Log("Update tranform moved : " + i);
            }
            else if (page <= -LevelInfoManager.GetExamChapter().LevelInfos.Count / 2)
            {
                itemExamList[i].transform.localPosition -= new Vector3(1920 * LevelInfoManager.GetExamChapter().LevelInfos.Count * Constant.ratioWidth, 0, 0);
                Debug.Log("Update tranform moved : " + i);
            }
        }
    }

    private void RestoreLevelPageIndex()
    {
        // Clamps the saved index into 0..count-1; with 5 levels, 7 becomes 4 and -1 becomes 0.
        if (GameSettings.IndexExamPage < 0)
        {
            GameSettings.IndexExamPage = 0;
        }
        if (GameSettings.IndexExamPage > LevelInfoManager.GetExamChapter().LevelInfos.Count - 1)
        {
            GameSettings.IndexExamPage = LevelInfoManager.GetExamChapter().LevelInfos.Count - 1;
        }

        // The contents move left by index × itemWidth while the clip centre moves right by the
        // same amount, so the visible window stays in place on screen and shows the saved page.
        viewScroll.transform.localPosition = new Vector3(-itemWidth * GameSettings.IndexExamPage, -50 * Constant.ratioChanged + 70, 0);
        viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * GameSettings.IndexExamPage, 0, 800, 400);

        StartUpdateLevelPageIndex(0, 0);
    }

    /// <summary>
    /// 0: none
    /// 1: left2right
    /// -1: right2left
    /// </summary>
    public void StartUpdateLevelPageIndex(int direction, int? distance)
    {
        // The indicator and visibility update first. The grid then recenters on the current page,
        // and UpdateTransform runs last so pages wrap relative to the new centre.
        UpdateIndexTip();

        // Points UICenterOnChild at the item for the current index, so Recenter moves the scroll
        // panel to that item.
        itemGrid.GetComponent<UICenterOnChild>().closestObj = itemExamList[GameSettings.IndexExamPage].transform;
        itemGrid.GetComponent<UICenterOnChild>().Recenter();

        UpdateTransform();
    }

    public void UpdateIndexTip()
    {
        itemIndex.SetIndex(GameSettings.IndexExamPage);
        imgPrev.Show();
        imgNext.Show();
        // Resetting the arrow tweens restarts their animation on each page change.
        imgPrev.GetComponentInChildren<TweenPosition>().Reset();
        imgPrev.GetComponentInChildren<TweenAlpha>().Reset();
        imgNext.GetComponentInChildren<TweenPosition>().Reset();
        imgNext.GetComponentInChildren<TweenAlpha>().Reset();

        for (int i = 0; i < itemExamList.Count; i++)
        {
            // Only the current page and its direct neighbours stay shown; index 3 shows items 2, 3
            // and 4.
            if (i < GameSettings.IndexExamPage - 1 || i > GameSettings.IndexExamPage + 1)
            {
                itemExamList[i].Hide();
            }
            else
            {
                itemExamList[i].Show();
            }
        }

        // At either end, the page at the opposite end is also shown, because after wrapping it is
        // the neighbour; index 0 also shows the last item.
        if (GameSettings.IndexExamPage == 0)
        {
            itemExamList[itemExamList.Count - 1].Show();
        }

        if (GameSettings.IndexExamPage == itemExamList.Count - 1)
        {
            itemExamList[0].Show();
        }
    }

    public void SetNeededController(AbstractController controller, CommonController commonController)
    {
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

    /// <summary>
    /// Reverses HidePanMain: restores the base depth, slides the title bar in, returns the main
    /// panel to the origin and allows moving again.
    /// </summary>
    public void ShowPanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.GetComponent<DrawerAnimationWidget>().In();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0, 0, 0);
        isMoveable = true;
    }

    public void HidePanMain()
    {
        // Hiding puts the scroll panel two depths lower, slides the title bar out, moves the main
        // panel to x -1000 and blocks moving.
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL - 2;
        titleBar.GetComponent<DrawerAnimationWidget>().Out();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000, 0, 0);
        isMoveable = false;
    }

    public void MoveIn()
    {
    }

    public void MoveOut()
    {
    }

    public int ItemWidth
    {
        get { return itemWidth; }
    }

    public void UpdateBtnVideo()
    {
       // The button is activated and wired only while MainView.ShouldShowFreeCoins returns true.
       // It is rewired on each call, so the current delFreeCoins is used after every Refresh.
       if(MainView.ShouldShowFreeCoins())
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
