/*
 * Shows one chapter page of the level carousel. Create positions the ItemChapter prefab, and the
 * ten-argument Init only stores references. The page content is built by the parameterless Init,
 * which Hide runs the first time the page is hidden: up to six level entries, the title, lock
 * panel, exam and back hints, and button handlers. The buy button unlocks the chapter through
 * ChapterInfo and refreshes the level entries, the exam button opens the exam scene, and the back
 * button jumps to the first unlocked, unfinished chapter. Update and OnFinished keep the view's
 * index tip and GameSettings.IndexLevelPage in step with scrolling.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ItemChapterWidget : AbstractWidget
{
    public const int WIDTH = 1920;

    public GameObject panLock;
    public GameObject mask;
    public UILabel labelTitle;
    public UILabel labelDesc;
    public UILabel labelCurrency;
    public UISprite imgTitleBackground;

    public LabelButtonWidget btnBuyChapter;

    public UISprite imgExamBargeBackground;
    public UISprite imgExamBargeForeground;
    public UILabel labelExamHint;
    public LabelButtonWidget btnLockChapter;

    public UISprite imgBackBargeBackground;
    public UISprite imgBackBargeForeground;
    public UILabel labelBackHint;
    public LabelButtonWidget btnBackToUnlockedChapter;

    private GameObject viewScroll;
    private LevelView view;
    private int index;
    private AbstractController controller;
    private CommonController commonController;
    private UIEventListener.VoidDelegate delShowCarSelect;
    private UIEventListener.VoidDelegate delShowStore;
    private UIEventListener.VoidDelegate delRefresh;
    private UIEventListener.VoidDelegate delUnlockAllPages;
    private UIEventListener.VoidDelegate delRefreshAllItems;

    /// <summary>
    /// Set at the end of the parameterless Init so that Hide builds the content only once.
    /// </summary>
    private bool isInit = false;

	private bool isFirstPageOfChapter;

    private List<NewItemLevelWidget> itemLevelList = new List<NewItemLevelWidget>();

    public override void Start()
    {
        base.Start();
    }

    /// <summary>
    /// Builds the page from the chapter whose id equals index; the ChapterInfo property repeats
    /// that lookup on every access.
    /// </summary>
    public void Init()
    {
        var levelInfoList = LevelInfoManager.GetLevelInfosByChapterId(index);
        var levelInfoListCount = levelInfoList.Count;
        // There are at most six level slots: levels past the sixth get no entry, and fewer levels
        // create fewer entries.
        for (int j = 0; j < 6; j++)
        {
            LevelInfo level = null;
            if (j < levelInfoListCount)
            {
                level = levelInfoList[j];
                var itemLevel = NewItemLevelWidget.Create(this.gameObject, j, controller, commonController, level, delShowCarSelect);
                itemLevelList.Add(itemLevel);
            }
        }
		// Only the first ten pages get a numbered title; index 0 gives "1 - " followed by the
		// chapter name. The background is sized to the label width plus 140.
		if(index < 10){
			labelTitle.text = (index + 1).ToString() +" - "+ ChapterInfo.NameString;
			imgTitleBackground.width = labelTitle.width + 140;
		}
        // Locked chapters raise the title and its background to depths 70 and 69 instead of 50 and
        // 49, keeping the background one step below the label.
        if (!ChapterInfo.IsLocked())
        {
            panLock.SetActive(false);
            labelTitle.depth = 50;
            imgTitleBackground.depth = 49;
        }
        else
        {
            panLock.SetActive(true);
            labelTitle.depth = 70;
            imgTitleBackground.depth = 69;
        }

        labelCurrency.text = string.Format(i18n.GetString(84), ChapterInfo.UnlockChapterShopInfo.PharseCurrency.ToString());
        btnBuyChapter.SetLabel(87);
		// For chapter ids below 10, the exam hint and badge come from the archive entry with the
		// same id.
		if (ChapterInfo.Id < 10) {
			labelExamHint.text = string.Format (i18n.GetString (85), ArchiveInfoData.datas [ChapterInfo.Id].ArchiveName);
			imgExamBargeForeground.spriteName = ArchiveInfoData.datas [ChapterInfo.Id].IconForeground;
			imgExamBargeBackground.spriteName = ArchiveInfoData.datas [ChapterInfo.Id].IconLarge;
			btnLockChapter.SetLabel (88);
		}
        labelBackHint.text = i18n.GetString(86);
        // The back badge uses the previous archive entry, so chapter 3 uses entry 2; chapter 0 and
        // ids of 10 and up use entry 0.
        if (ChapterInfo.Id == 0 || ChapterInfo.Id >= 10) {
			imgBackBargeForeground.spriteName = ArchiveInfoData.datas [0].IconForeground;
			imgBackBargeBackground.spriteName = ArchiveInfoData.datas [0].IconLarge;
		} else {
			imgBackBargeForeground.spriteName = ArchiveInfoData.datas [ChapterInfo.Id - 1].IconForeground;
			imgBackBargeBackground.spriteName = ArchiveInfoData.datas [ChapterInfo.Id - 1].IconLarge;
		}
        btnBackToUnlockedChapter.SetLabel(89);

        btnBuyChapter.SetDelegate(UnlockChapter);
        btnLockChapter.SetDelegate(GotoExamView);
        btnBackToUnlockedChapter.SetDelegate(BackToUnlockedChapter);

        labelDesc.text = string.Format(i18n.GetString(83), ChapterInfo.HintString);

        this.isInit = true;
    }

    /// <summary>
    /// Sets the level page to the first chapter in data order that is unlocked and has
    /// CurrentUnlockLevel under 6. If none matches, the page is left unchanged. It then asks the
    /// caller to refresh all items.
    /// </summary>
    private void BackToUnlockedChapter(GameObject btn)
    {
        Debug.Log("!! ItemChapterWidget BackToUnlockedChapter ===" + btn.name);
        for (int i = 0; i < ChapterInfoData.datas.Length; ++i)
        {
            if (!ChapterInfoData.datas[i].IsLocked() && ChapterInfoData.datas[i].CurrentUnlockLevel < 6)
            {
                GameSettings.IndexLevelPage = i;
                break;
            }
        }
        delRefreshAllItems(null);
    }

    private void GotoExamView(GameObject btn)
    {
        // Clamps the stored index to the exam chapter's level count: 5 levels and index 7 give 4.
        // The clamp changes the field itself, and the exam page is then set to index minus one (3
        // here).
        if (index >= LevelInfoManager.GetExamChapter().LevelInfos.Count)
            index = LevelInfoManager.GetExamChapter().LevelInfos.Count - 1;

        GameSettings.IndexExamPage = this.index - 1;
        SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Exam);
    }

    private void UnlockChapter(GameObject button)
    {
        // Passes the controller and UnlockChapterSuccess as the callback for a successful unlock.
        ChapterInfo.UnlockChapter(this.controller, UnlockChapterSuccess);
    }

    private void UnlockChapterSuccess(GameObject obj)
    {
        // Refreshes the title-bar data before hiding the lock and updating the level entries.
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
        Unlock();
    }

    /// <summary>
    /// 解锁
    /// </summary>
    public void Unlock()
    {
        panLock.SetActive(false);
        // Each level entry re-reads its own state through UpdateInfo once the lock panel is
        // hidden.
        foreach (var item in itemLevelList)
        {
            item.UpdateInfo();
        }
    }

    /// <summary>
    /// Refreshes the index tip once when the scroll offset comes within 500 units of this page, and
    /// up to five more times within 5 units. Returns early while view.IsMoveable is false; leaving
    /// the window cancels UpdatePageInfo and resets count.
    /// </summary>
    void Update()
    {
        if (!view.IsMoveable)
        {
            return;
        }
        var pos = this.transform.localPosition;
        var left = pos.x - 500;
        var right = pos.x + 500;
        var viewPos = -viewScroll.transform.localPosition;
        var x = viewPos.x;
        if (x >= left && x <= right)
        {
            if (count == 0)
            {
                view.UpdateIndexTip();
                count++;
            }
            if (x >= pos.x - 5 && x <= pos.x + 5 && count <= 5)
            {
                view.UpdateIndexTip();
                count++;
            }
        }
        else
        {
            this.CancelInvoke("UpdatePageInfo");
            count = 0;
        }
    }
    /// <summary>
    /// Counts tip refreshes while the offset is near this page; reset to zero when it leaves.
    /// </summary>
    private int count = 0;
    protected void UpdatePageInfo()
    {
        view.UpdateIndexTip();
        count++;
    }
    public void OnFinished()
    {
        // Records this page as the current level page when centering ends.
        GameSettings.IndexLevelPage = index;
        view.UpdateIndexTip();
    }

    public void OnDragFinished()
    {
        view.itemGrid.GetComponent<UICenterOnChild>().Recenter();
    }

    /// <summary>
    /// Hiding also triggers the deferred build, so the first Hide fills a page even though it is
    /// inactive.
    /// </summary>
    public override void Hide()
    {
        this.gameObject.SetActive(false);
        if (!isInit)
        {
            Init();
        }
    }

    public override void Show()
    {
        if (!this.gameObject.activeSelf)
        {
            this.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Only stores references; the content waits for the parameterless Init.
    /// </summary>
    public void Init(GameObject viewScroll, LevelView view, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delShowStore, UIEventListener.VoidDelegate delRefresh, UIEventListener.VoidDelegate delUnlockAllPages , UIEventListener.VoidDelegate delRefreshAllItems)
    {
        this.viewScroll = viewScroll;
        this.view = view;
        this.index = index;
        this.controller = controller;
        this.commonController = commonController;
        this.delShowCarSelect = delShowCarSelect;
        this.delUnlockAllPages = delUnlockAllPages;
        this.delShowStore = delShowStore;
        this.delRefresh = delRefresh;
        this.delRefreshAllItems = delRefreshAllItems;

    }

    public static ItemChapterWidget Create(LevelView view, GameObject parent, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delShowCarSelect, UIEventListener.VoidDelegate delShowStore, UIEventListener.VoidDelegate delRefresh, UIEventListener.VoidDelegate delUnlockAllPages ,UIEventListener.VoidDelegate delRefreshAllItems)
    {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemChapter"));
        go.transform.parent = parent.transform;
        // Pages sit WIDTH * index * ratioWidth apart on x at y 0; index 1 with ratio 0.5 gives
        // 960.
        go.transform.localPosition = new Vector3(WIDTH * index * Constant.ratioWidth, 0f, 0f);
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        // The parent's parent becomes the scroll container that Update reads.
        go.GetComponent<ItemChapterWidget>().Init(parent.transform.parent.gameObject, view, index, controller, commonController, delShowCarSelect, delShowStore, delRefresh, delUnlockAllPages , delRefreshAllItems);
        return go.GetComponent<ItemChapterWidget>();
    }
    public List<NewItemLevelWidget> NewItemLevelList
    {
        get
        {
            return itemLevelList;
        }
    }
    public ChapterInfo ChapterInfo
    {
        get
        {
            return LevelInfoManager.GetChapterInfoById(index);
        }
    }
}
