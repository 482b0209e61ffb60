/*
 * Renders one page of an award-rank carousel. Create clones the ItemAwardRank prefab at a
 * horizontal offset, and Init stores its collaborators and looks up the EntityAwardRank for its
 * index from AwardRankManager. ShowInfo then fills the title, dates, track, cost, unlock
 * condition, start button, state badge and result rows from that entity. A click on the start
 * button goes through ShowDetail to the delStart callback the caller supplied. While the carousel
 * scrolls, Update compares the scroll offset with this page's position to drive the view's index
 * tip, and OnFinished records the page as AwardRankManager's current item.
 */
using UnityEngine;

public class ItemAwardRankWidget : AbstractWidget {

    /// <summary>
    /// Page width in layout units before scaling; Create multiplies it by the index and
    /// Constant.ratioWidth to place pages side by side.
    /// </summary>
    public const int WIDTH = 1920;

    public UILabel labelTitle;
	public UILabel labelValidityTime;
	public UILabel labelRoadName;
	public UILabel labelCost;
	public UILabel labelCondition;
	public UILabel labelBtnText;
	public UISprite imgLevel;

    public GameObject panelObtained;
    public UISprite[] spriteButton;
    public LabelButtonWidget btnStart;
    public GameObject[] rankItems;
    public GameObject objStart;

    public UISprite[] spriteState;

    public UITexture texLine;

    /// <summary>
    /// Scroll container (the parent's parent of this page, passed in by Create); Update reads its
    /// negated local position as the carousel offset.
    /// </summary>
    private GameObject viewScroll;
    private AwardRankView view;
    private int index;
    private EntityAwardRank entityAwardRank;

    private UIEventListener.VoidDelegate delStart;
    /// <summary>
    /// Number of index-tip refreshes done while the carousel is near this page; Update resets it to
    /// zero once the offset leaves the 500-unit window.
    /// </summary>
    private int count;

    private AbstractController controller;
    private CommonController commonController;

    public override void Start() {
        base.Start();
    }

    /// <summary>
    /// Shows the start button with the given text. An enabled button gets the yellow background,
    /// black text and an active collider; a disabled one gets dark gray, gray text and a disabled
    /// collider, so taps are ignored. Does nothing when objStart is unassigned.
    /// </summary>
    private void RefershStartButton(string text, bool enable) {
		if (objStart != null) {
			objStart.gameObject.SetActive (true);
			labelBtnText.text = text;
			if (enable) {
				spriteButton[0].spriteName = "BtnBackgroundYellow";
				labelBtnText.color = ColorConst.colorTypeBlack;
				btnStart.collider.enabled = true;
			}
			else {
                spriteButton[0].spriteName = "BtnBackgroundDarkgray";
				labelBtnText.color = Color.gray;
				btnStart.collider.enabled = false;
			}
		}
    }

    /// <summary>
    /// Hides every state sprite, then shows at most one: state 3 uses sprite 0, state 2 sprite 1,
    /// state 0 sprite 2. Any other value, including the -1 that ShowInfo passes for a null state,
    /// leaves all of them hidden.
    /// </summary>
    private void ShowMatchState(int state) {
        for (int i = 0; i < spriteState.Length; i++) {
            spriteState[i].gameObject.SetActive(false);
        }

        if (state == 3) {
            spriteState[0].gameObject.SetActive(true);
        }
        else if (state == 2) {
            spriteState[1].gameObject.SetActive(true);
        }
        else if (state == 0) {
            spriteState[2].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Maps the nullable state to button text and an enabled flag. State 1 enables with string 331;
    /// states 0 and 2 disable with 230 and 231. State 3 depends on the award: written award info
    /// gives disabled 215, unwritten gives enabled 216, no award gives disabled 217. Null or other
    /// states hide the button.
    /// </summary>
    public void RefershStartButton() {
        if (entityAwardRank.state == 1 && entityAwardRank.state != null) {
			RefershStartButton(i18n.GetString(331), true);
		}
		else if (entityAwardRank.state == 0 && entityAwardRank.state != null) {
			RefershStartButton(i18n.GetString(230), false);
		}
		else if (entityAwardRank.state == 2 && entityAwardRank.state != null) {
			RefershStartButton(i18n.GetString(231), false);
		}
        else if (entityAwardRank.state == 3 && entityAwardRank.state != null) {
            if (entityAwardRank.isUserHasAward()) {
                var write = entityAwardRank.GetPrefabValue(EntityAwardRank.InterfaceEnum.writeAwardInfo);
                if (write) {
                    RefershStartButton(i18n.GetString(215), false);
                }
                else {
                    RefershStartButton(i18n.GetString(216), true);
                }
            }
            else {
				RefershStartButton (i18n.GetString(217), false);
            }
		}
		else {
			objStart.gameObject.SetActive(false);
		}
    }

    /// <summary>
    /// Fills the rows from the entity's results and reserves the last row for the final result.
    /// With 5 rows and 3 results, rows 0 and 1 show results 0 and 1, rows 2 and 3 are hidden, and
    /// row 4 shows result 2. With zero results every row is hidden.
    /// </summary>
    public void RefreshAwardRankList() {
        for (int i = 0; i < rankItems.Length; i++) {
            // Rows from result count minus one onward are hidden, except the last row, which stays
            // visible for the last result.
            if ((i >= entityAwardRank.GetEntityAwardRankResultNum() - 1 && i != rankItems.Length - 1) ||
                entityAwardRank.GetEntityAwardRankResultNum() == 0) {
                rankItems[i].gameObject.SetActive(false);
            }
            else {
                rankItems[i].gameObject.SetActive(true);
                EntityAwardRankResult result = null;
				// Only the last row can have an index past the result count; it is given the final
				// result.
				if (i >= entityAwardRank.GetEntityAwardRankResultNum()) {
					result = entityAwardRank.GetEntityAwardRankResult(entityAwardRank.GetEntityAwardRankResultNum() - 1);
				}
				else {
					result = entityAwardRank.GetEntityAwardRankResult(i);
				}
                // A result flagged as the user's is always written into the last row, whatever row
                // index is being processed, and its labels turn yellow.
                if (result.isUser != null && result.isUser.Value) {
                    var labels = rankItems[rankItems.Length - 1].GetComponentsInChildren<UILabel>();

                    labels[2].text = GameSettings.HeroName;
                    // In the user's row label 1 is hidden; labels 0, 2, 3 and 4 carry match
                    // number, hero name, time and award.
                    labels[1].gameObject.SetActive(false);
                    // A null or zero match number means the user has no ranked run; the award
                    // column text then depends on whether the state is 2 or 3.
                    if (result.matchNo == null || result.matchNo == 0) {
                        labels[0].text = i18n.GetString(241);
                        labels[3].text = i18n.GetString(229);
                        if (entityAwardRank.state == 3 || entityAwardRank.state == 2) {
                            labels[4].text = i18n.GetString(233);
                        }
                        else {
                            labels[4].text = i18n.GetString(232);
                        }
                    }
                    else {
                        labels[0].text = string.Empty + result.matchNo;
                        labels[3].text = RaceUIBase.FormatSeconds(0, result.matchTime.Value);
                        if (result.award != null) {
                            labels[4].text = result.award;
                        }
                        else if (entityAwardRank.state == 2) {
                            labels[4].text = i18n.GetString(235);
                        }
                        else if (entityAwardRank.state == 3) {
                            labels[4].text = i18n.GetString(241);
                        }
                        else if (entityAwardRank.state == 0) {
                            labels[4].text = i18n.GetString(241);
                        }
                        else {
                            labels[4].text = i18n.GetString(240);
                        }
                    }

                    foreach (var label in labels) {
                        label.color = ColorConst.colorYellow;
                    }
                }
                else {
                    var labels = rankItems[i].GetComponentsInChildren<UILabel>();

                    labels[0].text = string.Empty + result.matchNo;
                    // An empty name falls back to string 226 when there is no time and 234 when
                    // there is one.
                    if ((result.userName == null || result.userName == string.Empty)) {
                        if (result.matchTime == null || result.matchTime == 0) {
                            labels[2].text = i18n.GetString(226);
                        }
                        else {
                            labels[2].text = i18n.GetString(234);
                        }
                    }
                    else {
                        labels[2].text = result.userName;
                    }
                    if (result.matchTime == null || result.matchTime == 0) {
                        labels[3].text = i18n.GetString(229);
                    }
                    else {
                        labels[3].text = RaceUIBase.FormatSeconds(0, result.matchTime.Value);
                    }
                    if (result.award != null) {
                        labels[4].text = result.award;
                    }
                    else {
                        labels[4].text = i18n.GetString(241);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Pushes the entity fields into the widgets. Init calls it once, so a later data change needs
    /// another call. Ends by refreshing the button, wiring its click and filling the rank rows.
    /// </summary>
    public void ShowInfo() {
        if (entityAwardRank.name == null) {
            labelTitle.text = string.Empty;
        }
        else {
            labelTitle.text = entityAwardRank.name;
        }
		// Format string 236 receives begin month, begin day, end month and end day, in that order.
		labelValidityTime.text = string.Format(i18n.GetString(236), entityAwardRank.GetMatchBegin().Month, entityAwardRank.GetMatchBegin().Day, entityAwardRank.GetMatchEnd().Month, entityAwardRank.GetMatchEnd().Day);
		// Format 238 takes the road name, the lap count and a direction string: 91 when trackDir
		// is 1, 92 otherwise.
		labelRoadName.text = string.Format(i18n.GetString(238), entityAwardRank.GetRoadName(), entityAwardRank.trackLap, entityAwardRank.trackDir == 1 ? i18n.GetString(91) : i18n.GetString(92));
		imgLevel.spriteName = entityAwardRank.GetRoadImageName();
        // costType 0 shows the fixed string 243; a null costType falls through to the formatted
        // cost with costValue.
        if (entityAwardRank.costType == 0 && entityAwardRank.costType != null) {
            labelCost.text = i18n.GetString(243);
        }
        else {
            labelCost.text = string.Format(i18n.GetString(242), entityAwardRank.costValue);
        }

		// The condition panel and divider are hidden when skillPoint is null or below 10, or when
		// costType is 0.
		if (entityAwardRank.skillPoint == null || entityAwardRank.skillPoint < 10 || entityAwardRank.costType == 0) {
            panelObtained.gameObject.SetActive(false);
            texLine.gameObject.SetActive(false);
        }
        else {
			// If the current archivement id already reaches skillPoint, the condition names the
			// player's current archive and the divider shows. Otherwise it names the archive for
			// skillPoint and the divider stays hidden.
			if (entityAwardRank.skillPoint != null && ArchiveInfoManager.GetCurrentArchivement().Id >= entityAwardRank.skillPoint.Value) {
				labelCondition.text = string.Format (i18n.GetString (237), ArchiveInfoManager.GetArchivementById (ArchiveInfoManager.GetCurrentArchivement ().Id).ArchiveName);
				panelObtained.gameObject.SetActive (true);
				texLine.gameObject.SetActive (true);
			} else {
				labelCondition.text = string.Format (i18n.GetString(237), ArchiveInfoManager.GetArchivementById (entityAwardRank.skillPoint.Value).ArchiveName);
				panelObtained.gameObject.SetActive (true);
				texLine.gameObject.SetActive (false);
			}
        }

        RefershStartButton();
        // A null state is passed as -1, which ShowMatchState treats as no badge.
        ShowMatchState(entityAwardRank.state ?? -1);

        btnStart.SetDelegate(ShowDetail);
        RefreshAwardRankList();
    }

    /// <summary>
    /// Forwards the click to the caller's delStart with a null object instead of the button.
    /// </summary>
    private void ShowDetail(GameObject button) {
        delStart(null);
    }

    /// <summary>
    /// Drives the index tip while this page is within 500 units of the carousel offset. It
    /// refreshes once on entering the window, then up to five more times (count 1 to 5) while the
    /// offset is within 5 units of the page's x. Leaving the window cancels any pending
    /// UpdatePageInfo invoke and resets count.
    /// </summary>
    void Update() {
        var pos = this.transform.localPosition;
        var left = pos.x - 500;
        var right = pos.x + 500;
        // Negating the container's position gives the offset compared against page x values; the
        // page at x=3840 matches when the container sits at -3840.
        var viewPos = -viewScroll.transform.localPosition;
        var x = viewPos.x;
        if (x >= left && x <= right) {
            if (count == 0) {
                view.UpdateIndexTip();
                count++;
            }
            if (x >= pos.x - 5 && x <= pos.x + 5 && count <= 5) {
                view.UpdateIndexTip();
                count++;
            }
        }
        else {
            this.CancelInvoke("UpdatePageInfo");
            count = 0;
        }
    }

    protected void UpdatePageInfo() {
        view.UpdateIndexTip();
        count++;
    }

    /// <summary>
    /// Runs when centering ends: stores this page's index as AwardRankManager's current item, then
    /// refreshes the tip.
    /// </summary>
    public void OnFinished() {
        AwardRankManager.Instance.CurrentItem = index;
        view.UpdateIndexTip();
    }

    public void OnDragFinished() {
        // Snaps the grid back onto a child through NGUI's UICenterOnChild.
        view.itemGrid.GetComponent<UICenterOnChild>().Recenter();
    }

    public override void Show() {
        if (!gameObject.activeSelf) {
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Stores the collaborators and fetches the entity for index. ShowInfo runs immediately, so
    /// AwardRankManager must already hold data for this index.
    /// </summary>
    public void Init(GameObject viewScroll, AwardRankView view, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delStart) {
        this.viewScroll = viewScroll;
        this.view = view;
        this.index = index;
        this.controller = controller;
        this.commonController = commonController;
        this.entityAwardRank = AwardRankManager.Instance.GetEntityAwardRank(index);
        this.delStart = delStart;

        ShowInfo();
    }

    public static ItemAwardRankWidget Create(AwardRankView view, GameObject parent, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delStart) {
        GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemAwardRank"));
        go.transform.parent = parent.transform;
        // Example: index 2 with ratioWidth 1 places the page at x=3840, y=-20.
        go.transform.localPosition = new Vector3(WIDTH * index * Constant.ratioWidth, -20f, 0f);
        // Copying the parent's scale and rotation keeps the clone aligned with its siblings.
        go.transform.localScale = parent.transform.localScale;
        go.transform.localEulerAngles = parent.transform.localEulerAngles;

        // The parent's parent is passed as the scroll container that Update reads.
        go.GetComponent<ItemAwardRankWidget>().Init(parent.transform.parent.gameObject, view, index, controller, commonController, delStart);
        return go.GetComponent<ItemAwardRankWidget>();
    }

    public EntityAwardRank AwardRankInfo {
        get {
            return this.entityAwardRank;
        }
    }

}
