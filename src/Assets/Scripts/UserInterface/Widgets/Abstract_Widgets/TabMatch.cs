/*
 * Runs the award-match ranking tab. OnStart pins a separate self row and sets the arrow buttons.
 * After each data request, AfterRequestCallback picks the visible buttons, tip and self row from
 * the current entity's state and the server's myPosition. The left and right arrows move
 * AwardRankManager to another entity and reload from the first page. Clicking a table row
 * downloads that row's replay and, on success, starts the ghost race.
 */
using UnityEngine;
using System;

public class TabMatch: TabContent
{	
	public GameObject btnNew;
	public GameObject btnStart;
	public GameObject btnAward;
	public UILabel btnMatchTitle;
	public UILabel labelNewGame;
	public UILabel labelBetterGame;
	public UILabel labAwardGame;
	public UILabel labelTip;
	public GameObject btnLeft;
	public GameObject btnRight;
	
	TableRow rowSelf;
	EntityAwardRankItem recordSelf;
	
	protected override void OnStart()
	{
		labelNewGame.text = i18n.GetString(331);
		labelBetterGame.text = i18n.GetString(330);	
		labAwardGame.text = i18n.GetString(216);
		self.gameObject.SetActive(true);
		rowSelf = tableWidget.CreateRow(self);
		rowSelf.gameObject.GetComponent<AbstractWidget>().needScale = false;
		
		InitLevelButtons();
		provider.SetClick(OnClick);	
	}		
	/// <summary>
	/// Reuses one cached record and rewrites every field from local data for the current match on
	/// each call. The time is rounded to two decimals and scaled to hundredths: 12.3456 becomes
	/// 12.35 and then 1235, where the outer Round stops float error such as 1234.9999 from
	/// truncating.
	/// </summary>
	public EntityAwardRankItem GetSelfInfo()
	{
		if (recordSelf == null)
		{
			recordSelf = new EntityAwardRankItem();
		}
		recordSelf.carId = EntityAwardRank.GetUserCarGid((int)AwardRankManager.CurrentEntity.matchId);
		recordSelf.crashCount = EntityAwardRank.GetUserCrashCount((int)AwardRankManager.CurrentEntity.matchId);
		recordSelf.matchTime = (int)Math.Round(Math.Round(EntityAwardRank.GetUserRecode((int)AwardRankManager.CurrentEntity.matchId), 2)* 100);
		recordSelf.n2oCount = EntityAwardRank.GetUserN2oCount((int)AwardRankManager.CurrentEntity.matchId);
		recordSelf.replayFile = null;
		recordSelf.replaySize = 0;
		recordSelf.skillPoint = ArchiveInfoManager.SkillPoint;
		recordSelf.userIcon = GameSettings.AvatarIndex;
		recordSelf.userId = OnlineSettings.UserID;
		recordSelf.userName = GameSettings.HeroName;
		return recordSelf;
	}
	public override void InvalidateData()
	{
		if (recordSelf != null) {
			recordSelf.userIcon = GameSettings.AvatarIndex;
			recordSelf.userName = GameSettings.HeroName;
		}
		base.InvalidateData();
	}
	/// <summary>
	/// Enables or disables each table button by provider.NeedClick of the outer loop index, over
	/// every index below pageSize and every column.
	/// </summary>
	private void ReferTabelButon()
	{
		for (int page = 0; page < provider.pageSize; page++) {
			for ( int row = 0; row < provider.columns; row++)
			{
				if (provider.NeedClick(page))
				{
					tableWidget.RefershTableButton(page,row,true);
				}
				else
				{
					tableWidget.RefershTableButton(page,row,false);
				}
			}
		}
	}
	
	public override void RequestDatas (int? pageOffset, int? firstRow = null)
	{
		// A null offset restarts from the top: both pageOffset and firstRow become 0, so
		// RequestDatas(null, null) from the arrow handlers reloads the first page.
		if (!pageOffset.HasValue)
			pageOffset = firstRow = 0;
		base.RequestDatas(pageOffset, firstRow);
	}
	
	public void RefershStartButton(string text, bool enable)
	{
		btnAward.SetActive(true);
		UILabel fLabel = btnAward.GetComponentInChildren<UILabel>();
		fLabel.text = text;
		BoxCollider fCollider = btnAward.GetComponentInChildren<BoxCollider>();
		// Gray text with the collider off keeps the award button visible but not tappable.
		if (enable) 
		{	
			fLabel.color = Color.white;
			fCollider.enabled = true;
		}
		else
		{
			fLabel.color = Color.gray;
			fCollider.enabled = false;	
		}
	}
	
	protected override void AfterRequestCallback (int error)
	{		
		// On error, only the start and new buttons are hidden and the self row is cleared; the
		// award button and tip keep their previous state.
		if (error != Constant.Error.None)
		{
			btnStart.SetActive(false);
			btnNew.SetActive(false);
			rowSelf.Clear();
			return;
		}
		EntityAwardRankItem fSelfInfo = GetSelfInfo();			
		ReferTabelButon();
		// Layout depends on state 0 to 3 and, for states 1 to 3, on myPosition: -1 and -2 each
		// pick a tip, and any other value is the player's rank, which shows the highlighted self
		// row.
		if (AwardRankManager.CurrentEntity.state == 0)
		{
			btnStart.SetActive(false);
			btnNew.SetActive(false);
			btnAward.SetActive(false);
			rowSelf.Clear();
			labelTip.gameObject.SetActive(true);
			labelTip.text = i18n.GetString(212);
		}
		else if (AwardRankManager.CurrentEntity.state == 1)
		{
			// Only in state 1 do -1 and -2 offer the new-game button; a ranked player gets the
			// start button instead.
			switch ((int)provider.GetResponse().myPosition) {
				case -1:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(true);	
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(219);
				}
					break;
				case -2:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(true);	
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(213);
				}
					break;
				default:
				{
					btnStart.SetActive(true);
					btnNew.SetActive(false);
					btnAward.SetActive(false);
					labelTip.gameObject.SetActive(false);
					// HiliColor is set only around provider.SetRowData, so just the self row is
					// built with the yellow NGUI color tag; it is reset to null for ordinary rows.
					provider.HiliColor = "[FFFF00]";
					rowSelf.Show();
					rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, fSelfInfo));
					provider.HiliColor = null;
				}
					break;
			}
		} else if (AwardRankManager.CurrentEntity.state == 2) {
			// State 2 shows no action button in any case; only the tip or the self row changes.
			switch ((int)provider.GetResponse().myPosition) {
				case -1:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);	
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(214);
				}
					break;
				case -2:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);	
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(213);
				}
					break;
				default:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);	
					btnAward.SetActive(false);
					labelTip.gameObject.SetActive(false);
					rowSelf.Show();
					provider.HiliColor = "[FFFF00]";
					rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, fSelfInfo));
					provider.HiliColor = null;
				}
					break;
			}
		} else if	(AwardRankManager.CurrentEntity.state == 3) {
			switch ((int)provider.GetResponse().myPosition) {
				case -1:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(219);
				}
					break;
				case -2:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);
					btnAward.SetActive(false);
					rowSelf.Clear();
					labelTip.gameObject.SetActive(true);
					labelTip.text = i18n.GetString(213);
				}
					break;
				default:
				{
					btnStart.SetActive(false);
					btnNew.SetActive(false);
					btnAward.SetActive(false);
					labelTip.gameObject.SetActive(false);
					provider.HiliColor = "[FFFF00]";
					rowSelf.Show();
					rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, fSelfInfo));
					provider.HiliColor = null;
					// Text and enabling depend on whether the player earned an award and whether
					// the award info flag is already saved; earned and not yet saved is the only
					// enabled case.
					if (AwardRankManager.CurrentEntity.isUserHasAward()) {
						bool isAwardCommit = AwardRankManager.CurrentEntity.GetPrefabValue(EntityAwardRank.InterfaceEnum.writeAwardInfo);
						if (isAwardCommit)
						{
							RefershStartButton(i18n.GetString(215), false);
						}
						else
						{
							RefershStartButton(i18n.GetString(216), true);
						}
					}
					else
					{
						RefershStartButton(i18n.GetString(217), false);
					}
				}
					break;
			}	
		} else {
			btnStart.SetActive(false);
			btnNew.SetActive(false);
			btnAward.SetActive(false);
			rowSelf.Clear();
			labelTip.gameObject.SetActive(false);
		}
	}
	
	public MatchDataProvider provider { get { return dataProvider as MatchDataProvider; } }
	
	public override void OnBottomBarClicked ()
	{
		base.OnBottomBarClicked();	
	}
	
	/// <summary>
	/// With more than three entities, both arrows show. Otherwise each arrow shows only if a
	/// neighbour exists; for example, with 3 entities and CurrentItem 2, left shows and right
	/// hides.
	/// </summary>
	void InitLevelButtons()
	{
		btnMatchTitle.text = AwardRankManager.CurrentEntity.name;
		
		if (AwardRankManager.Instance.GetEntityAwardRankNum() > 3) {
			btnLeft.gameObject.SetActive(true);
			btnRight.gameObject.SetActive(true);	
		}
		else {
			if (AwardRankManager.Instance.CurrentItem > 0) {
				btnLeft.gameObject.SetActive(true);
			} else {
				btnLeft.gameObject.SetActive(false);
			}
			if (AwardRankManager.Instance.CurrentItem < (AwardRankManager.Instance.GetEntityAwardRankNum()- 1)) {
				btnRight.gameObject.SetActive(true);
			} else {
				btnRight.gameObject.SetActive(false);
			}
		}
	}
	
	public void OnMatchLeft( )
	{
		// The page is moved and CurrentEntity refreshed before the title and the request, since
		// InitLevelButtons and AfterRequestCallback both read CurrentEntity.
		AwardRankManager.Instance.PrewPage();
		AwardRankManager.CurrentEntity = AwardRankManager.Instance.GetCurrentEntity();
		InitLevelButtons();		
		RequestDatas (null, null);
	}	
	
	public void OnMatchRight( )
	{
		AwardRankManager.Instance.NextPage();
		AwardRankManager.CurrentEntity = AwardRankManager.Instance.GetCurrentEntity();
		InitLevelButtons();
		RequestDatas (null, null);
	}
	
	/// <summary>
	/// Index into the response's rankList, kept in a field so the retry passed to ShowErrorMessage
	/// downloads the same replay.
	/// </summary>
	int selectRowForFile;
	
	void GetReplayFile(GameObject go)
	{
		provider.ShowWaiting(true);
		
		int fFileSize = (int)provider.GetResponse().rankList[selectRowForFile].replaySize;
		string fFilePath = provider.GetResponse().rankList[selectRowForFile].replayFile;
		OnlineController.Instance.GetReplayFile(fFilePath, fFileSize, OnRequestCallback);
	}
	
	protected void OnClick(GameObject go)
	{
		// The clicked button's parent is named with its row index; int.Parse throws if that name
		// is not a number.
		selectRowForFile = int.Parse(go.transform.parent.name);
		GetReplayFile(go);		
	}
	
	protected 	void OnRequestCallback(object request, object response, int error)
	{
		// On failure the waiting indicator is hidden and GetReplayFile is given as the retry; on
		// success the ghost race starts with the indicator still on.
		if (error != Constant.Error.None)
		{
			provider.ShowWaiting(false);
			OnlineController.Instance.ShowErrorMessage(error, gameObject, GetReplayFile);
		}
		else
		{
			RaceGhostManager.StartGhostsGame();			
		}
	}
}
