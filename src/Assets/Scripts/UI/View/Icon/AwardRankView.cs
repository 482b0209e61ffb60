/*
 * Shows the award-rank entries as a horizontally paged scroll of ItemAwardRankWidget items. Start
 * binds the buttons and title bar, shows the waiting panel, and then either requests the data from
 * AwardRankManager or, if it is already loaded, runs the Init coroutine directly. A failed request
 * opens an error dialog: its confirm retries and its cancel loads MainScene. Init creates one item
 * per entity and restores the page. AwardRankManager.Instance.CurrentItem is the shared page index
 * that every paging method reads, and with more than three items, items are shifted by the full
 * strip width so the list wraps around.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AwardRankView : AbstractView {
    /// <summary>
    /// Scroll panel depth set in Awake and ShowPanMain. HidePanMain lowers it to -2.
    /// </summary>
    private const int DEPTH_VIEW_SCROLL = 0;

    public GameObject panelRoot;
    public NewTitleBarInfoWidget titleBar;
    public GameObject panMain;
    public GameObject panWaiting;
    public UILabel labelWaiting;
    public GameObject viewScroll;
    public GameObject itemGrid;
    public ImageButtonWidget imgPrev;
    public ImageButtonWidget imgNext;
    public ItemIndexWidget itemIndex;
    public AudioClip soundContinue;
    public LabelButtonWidget btnQuit;
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnArchive;
    public LabelButtonWidget btnUserInfo;
    public DrawerAvatar drawerAvatar;
    public DrawerAnimationWidget panelAvatar;

    /// <summary>
    /// Read in Start, and delStart also in Init, when binding buttons and items, so they need to be
    /// set before those run. Init and the title bar tolerate a null delShowRank.
    /// </summary>
    public UIEventListener.VoidDelegate delSelectPrev;
    public UIEventListener.VoidDelegate delSelectNext;
    public UIEventListener.VoidDelegate delStart;
    public UIEventListener.VoidDelegate delShowRank;
    public UIEventListener.VoidDelegate delBack;
    public UIEventListener.VoidDelegate delQuit;
    public UIEventListener.VoidDelegate delSetting;

    private Vector3 sourceViewScrollPos;
    private Vector4 sourceViewScrollClipRange;
    private Vector3 deltaViewScrollPos;
    private Vector4 deltaViewScrollClipRange;
    private float duration2ViewScroll;
    private float elapsed2ViewScroll;

    public UITexture imgBackground;
    public CommonController commonController;

    /// <summary>
    /// Exposed through IsMoveable. ShowPanMain sets it to true and HidePanMain sets it to false.
    /// </summary>
    private bool isMoveable = true;
    private List<ItemAwardRankWidget> itemAwardRankList = new List<ItemAwardRankWidget>();
    /// <summary>
    /// Width of one page: 1920 scaled by Constant.ratioWidth, so a ratio of 0.5 gives 960. It is
    /// computed once, when the field is initialized.
    /// </summary>
    private int itemWidth = (int)(1920f * Constant.ratioWidth);

    /// <summary>
    /// Static flag. When it is true, Init opens the rank once through delShowRank and then clears
    /// it. Start clears it whenever the data has to be requested.
    /// </summary>
    public static bool FromAwardRank
    {
        get;
        set;
    }

    private void Awake()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        // Gives the title bar its own UIPanel, separate from the scroll panel.
        titleBar.gameObject.AddComponent<UIPanel>();
    }

    /// <summary>
    /// Shows or hides the waiting panel and sets its label. The hiding paths pass an empty string.
    /// </summary>
    public void SetWatting(bool show, string text)
    {
        panWaiting.gameObject.SetActive(show);
        labelWaiting.text = text;
    }

    /// <summary>
    /// Refreshes the title bar and asks each created item to redisplay its info. Before Init has
    /// run, the item list is empty.
    /// </summary>
    public void Resume()
    {
        titleBar.UpdateData(null);
        foreach (ItemAwardRankWidget item in itemAwardRankList)
        {
            item.ShowInfo();
        }
    }

    /// <summary>
    /// Retry path from the error dialog: shows the waiting text again and repeats the request with
    /// the same callback.
    /// </summary>
    public void ErrorDialogConfirm(GameObject go)
    {
        SetWatting(true, i18n.GetString(27) + "...");
        AwardRankManager.Instance.GetAwardRank(OnRequestCallback);
    }

    public void ErrorDialogCancel(GameObject go)
    {
        MoveOut();
        Application.LoadLevel("MainScene");
    }

    /// <summary>
    /// Coroutine that runs once the data is available. Items are created hidden and then all shown.
    /// When there are at least two, RestoreLevelPageIndex then hides those away from the current
    /// page. It yields once, at the end.
    /// </summary>
    public IEnumerator Init()
    {
        itemIndex.Init(AwardRankManager.Instance.GetEntityAwardRankNum(), 40, 79);
        for (int i = 0; i < AwardRankManager.Instance.GetEntityAwardRankNum(); i++)
        {
            ItemAwardRankWidget item = ItemAwardRankWidget.Create(this, itemGrid, i, GetComponent<AwardRankController>(), commonController, delStart);
            itemAwardRankList.Add(item);
            item.Hide();
        }
        SetWatting(false, string.Empty);
        foreach (ItemAwardRankWidget item in itemAwardRankList)
        {
            item.Show();
        }

        // Arrows and the page indicator appear only with two or more entries.
        bool showPaging = AwardRankManager.Instance.GetEntityAwardRankNum() >= 2;
        itemIndex.gameObject.SetActive(showPaging);
        imgPrev.gameObject.SetActive(showPaging);
        imgNext.gameObject.SetActive(showPaging);

        RestoreLevelPageIndex();
        // Opens the rank only once per set flag, because the flag is cleared right after.
        if (FromAwardRank && delShowRank != null)
        {
            delShowRank(null);
            FromAwardRank = false;
        }
        yield return 0;
    }

    /// <summary>
    /// A non-zero error hides the waiting panel and shows the error dialog. On success,
    /// GetFitFirstIndex becomes CurrentItem before Init, so the restored page starts there.
    /// </summary>
    protected void OnRequestCallback(object request, object response, int error)
    {
        if (error != 0)
        {
            SetWatting(false, string.Empty);
            OnlineController.Instance.ShowErrorMessage(error, gameObject, ErrorDialogConfirm, ErrorDialogCancel);
        }
        else
        {
            AwardRankManager.Instance.CurrentItem = AwardRankManager.Instance.GetFitFirstIndex();
            StartCoroutine(Init());
        }
    }

    private void Start()
    {
        imgPrev.SetDelegate(delSelectPrev);
        imgNext.SetDelegate(delSelectNext);

        // Scales the arrow tween endpoints by the screen ratios, while z is kept. For example, a
        // from of (100, 40, 0) with ratios 0.5 and 0.75 becomes (50, 30, 0).
        Vector3 ratio = new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1f);
        TweenPosition tweenPrev = imgPrev.GetComponentInChildren<TweenPosition>();
        tweenPrev.from = Vector3.Scale(tweenPrev.from, ratio);
        tweenPrev.to = Vector3.Scale(tweenPrev.to, ratio);
        TweenPosition tweenNext = imgNext.GetComponentInChildren<TweenPosition>();
        tweenNext.from = Vector3.Scale(tweenNext.from, ratio);
        tweenNext.to = Vector3.Scale(tweenNext.to, ratio);

        btnQuit.SetDelegate(delQuit);
        btnSetting.SetDelegate(delSetting);
        // Fills the archive button with the skill points and the current achievement icon, and the
        // user button with the hero name and avatar sprite.
        btnArchive.SetLabel(ArchiveInfoManager.SkillPoint.ToString());
        btnArchive.SetFGImg(ArchiveInfoManager.GetCurrentArchivement().Icon);
        btnUserInfo.SetLabel(GameSettings.HeroName);
        btnUserInfo.SetFGImg("Avatar_" + GameSettings.AvatarIndex);

        titleBar.btnBack.SetDelegate(delBack);
        titleBar.SetNeededController(GetComponent<AwardRankController>(), commonController);
        titleBar.SetStateSingleLine(i18n.GetString(202), delShowRank);

        SetWatting(true, i18n.GetString(27) + "...");
        // The data is requested only when it is not yet loaded. The waiting panel shown above is
        // hidden by Init or by the error path.
        if (!AwardRankManager.IsLoaded)
        {
            FromAwardRank = false;
            AwardRankManager.Instance.GetAwardRank(OnRequestCallback);
        }
        else
        {
            StartCoroutine(Init());
        }
    }

    private void RefreshAllItem(GameObject obj)
    {
        titleBar.delBackToLastView = null;
    }

    private void Refresh(GameObject obj)
    {
        titleBar.UpdateData(null);
    }

    /// <summary>
    /// With up to three items this only toggles the arrows at the ends. With more, each item whose
    /// page distance from the current one reaches half the count moves by the full strip width to
    /// the other side. For example, with 5 items, one 2 pages left has pageOffset 2 &gt;= 5/2 = 2
    /// and moves right by 5 pages, ending 3 pages right.
    /// </summary>
    private void UpdateTransform()
    {
        int current = AwardRankManager.Instance.CurrentItem;
        int count = AwardRankManager.Instance.GetEntityAwardRankNum();
        if (count <= 3)
        {
            if (current > 0)
            {
                imgPrev.Show();
            }
            else
            {
                imgPrev.Hide();
            }
            if (current < count - 1)
            {
                imgNext.Show();
            }
            else
            {
                imgNext.Hide();
            }
        }
        else
        {
            float currentX = itemAwardRankList[current].transform.localPosition.x;
            Vector3 loopOffset = new Vector3(1920 * itemAwardRankList.Count * Constant.ratioWidth, 0f, 0f);
            for (int i = 0; i < itemAwardRankList.Count; i++)
            {
                float itemX = itemAwardRankList[i].transform.localPosition.x;
                // The cast truncates toward zero, so only whole page distances count.
                int pageOffset = (int)((currentX - itemX) / (1920f * Constant.ratioWidth));
                if (pageOffset >= itemAwardRankList.Count / 2)
                {
                    itemAwardRankList[i].transform.localPosition += loopOffset;
                }
                else if (pageOffset <= -itemAwardRankList.Count / 2)
                {
                    itemAwardRankList[i].transform.localPosition -= loopOffset;
                }
            }
        }
    }

    /// <summary>
    /// Clamps CurrentItem to the range 0 to count minus 1, then places the scroll panel and clip
    /// range on that page. For example, with width 960 and index 2 the panel goes to x = -1920 and
    /// the clip centre to 1920. With no entries the clamp ends at -1.
    /// </summary>
    private void RestoreLevelPageIndex()
    {
        if (AwardRankManager.Instance.CurrentItem < 0)
        {
            AwardRankManager.Instance.CurrentItem = 0;
        }
        if (AwardRankManager.Instance.CurrentItem > AwardRankManager.Instance.GetEntityAwardRankNum() - 1)
        {
            AwardRankManager.Instance.CurrentItem = AwardRankManager.Instance.GetEntityAwardRankNum() - 1;
        }
        viewScroll.transform.localPosition = new Vector3(-itemWidth * AwardRankManager.Instance.CurrentItem, 20f, 0f);
        viewScroll.GetComponent<UIPanel>().clipRange = new Vector4(itemWidth * AwardRankManager.Instance.CurrentItem, 0f, 800f, 400f);
        if (AwardRankManager.Instance.GetEntityAwardRankNum() >= 2)
        {
            // With a single entry, the page refresh and grid recentering are skipped.
            StartUpdatePageIndex(0, 0);
        }
    }

    /// <summary>
    /// Refreshes the arrows and visible items, recenters the grid on the current item, and then
    /// applies the wrap shift in UpdateTransform.
    /// </summary>
    public void StartUpdatePageIndex(int direction, int? distance)
    {
        UpdateIndexTip();
        UICenterOnChild center = itemGrid.GetComponent<UICenterOnChild>();
        center.closestObj = itemAwardRankList[AwardRankManager.Instance.CurrentItem].transform;
        center.Recenter();
        UpdateTransform();
    }

    /// <summary>
    /// Restarts both arrow animations, so a newly shown arrow plays from its start.
    /// </summary>
    private void ResetArrowTweens(ImageButtonWidget arrow)
    {
        arrow.GetComponentInChildren<TweenPosition>().Reset();
        arrow.GetComponentInChildren<TweenAlpha>().Reset();
    }

    /// <summary>
    /// With more than three items both arrows show, because paging wraps. Otherwise the arrows hide
    /// at the ends. Items more than one page from current are hidden, and at either end the item
    /// from the opposite end is shown as well. For example, with 5 items and current 0, items 0, 1
    /// and 4 show.
    /// </summary>
    public void UpdateIndexTip()
    {
        int current = AwardRankManager.Instance.CurrentItem;
        if (itemIndex != null)
        {
            itemIndex.SetIndex(current);
        }

        if (AwardRankManager.Instance.GetEntityAwardRankNum() > 3)
        {
            imgPrev.Show();
            imgNext.Show();
            ResetArrowTweens(imgPrev);
            ResetArrowTweens(imgNext);
        }
        else
        {
            if (current > 0)
            {
                imgPrev.Show();
                ResetArrowTweens(imgPrev);
            }
            else
            {
                imgPrev.Hide();
            }
            if (current < AwardRankManager.Instance.GetEntityAwardRankNum() - 1)
            {
                imgNext.Show();
                ResetArrowTweens(imgNext);
            }
            else
            {
                imgNext.Hide();
            }
        }

        for (int i = 0; i < itemAwardRankList.Count; i++)
        {
            if (i < current - 1 || i > current + 1)
            {
                itemAwardRankList[i].Hide();
            }
            else
            {
                itemAwardRankList[i].Show();
            }
        }
        if (current == 0)
        {
            itemAwardRankList[itemAwardRankList.Count - 1].Show();
        }
        if (current == itemAwardRankList.Count - 1)
        {
            itemAwardRankList[0].Show();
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

    public void ShowPanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = DEPTH_VIEW_SCROLL;
        titleBar.GetComponent<DrawerAnimationWidget>().In();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(0f, 0f, 0f);
        isMoveable = true;
    }

    /// <summary>
    /// Moves the main panel to x = -1000, slides the title bar out, lowers the scroll depth and
    /// blocks movement. ShowPanMain reverses each of these steps.
    /// </summary>
    public void HidePanMain()
    {
        viewScroll.GetComponent<UIPanel>().depth = -2;
        titleBar.GetComponent<DrawerAnimationWidget>().Out();
        panMain.GetComponent<SwitchWidget>().Pos = new Vector3(-1000f, 0f, 0f);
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

    /// <summary>
    /// Skips null entries and asks every other item to refresh its start button.
    /// </summary>
    public void RefershAllStartButtonState()
    {
        for (int i = 0; i < itemAwardRankList.Count; i++)
        {
            if (itemAwardRankList[i] != null)
            {
                itemAwardRankList[i].RefershStartButton();
            }
        }
    }
}
