/*
 * Builds and animates the race result screen and applies what the race changed in saved progress.
 * UpdateResult is the entry point. It fills the lap, total and ranking labels, grants coins and
 * skill points, updates stars, records and unlocks, and picks the lose-screen hint. It then calls
 * StartAnimationResult, which chains timed Invoke calls through stars, left panel, right panel and
 * bottom buttons. The benefit button opens a second Invoke chain driven by the needShowBenefit and
 * needShowLevelUp flags. In award-rank mode a new record is sent through OnlineController: first
 * the match record, then the record file. The upload callbacks reveal the benefit button, which
 * then returns to the award scene.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class NewResultView : AbstractView
{
	// Constant
	private const int TOTAL_COST_TIME = 400;
	
	// Prefab
	public GameObject parentPan; 				// 单机面板
	public GameObject panelSuggest;				// 购车面板
	public GameObject prefabSuggestCarPanel;    // 车的预设
	
	// Basic components
	public UISprite textRecord;
	public UILabel labelTitle;
	public UILabel labelTime;
	
	// First page of result
	public GameObject panelStar;
	public UISprite[] stars;
	/// <summary>
	/// One flag per benefit row: index 0 is the first-pass reward, 1 the star reward and 2 the
	/// record reward. UpdateResult clears entries, and StartAnimationBenefit reads them to decide
	/// which rows to animate and when.
	/// </summary>
	public bool[] needShowBenefit = new bool[] { true, true, true };
	public UISprite imgPass;
	
	// Second page if result
	public GameObject panelResult;
	public GameObject panelResultLeft;
	public GameObject[] widgetResults;
	public UILabel[] labelPlayerIndex;
	public UILabel[] labelPlayerNames;
	public UILabel[] labelPlayerCarNames;
	public UILabel[] labelTimes;
	public UISprite[] imgCarClass;
	
	// Third page of result
	public GameObject panelResultRight;
	public GameObject panelResultRightLabel;
	public GameObject[] widgetLabelLap;
	public UILabel[] labelLap1;
	public UILabel[] labelLap2;
	public UILabel[] labelLap3;
	public GameObject widgetLabelTotal;
	public UILabel labelTotal;
	public UILabel labelTotalTime;
	public UILabel labelTotalRecord;
	public GameObject widgetLapMode;
	public UILabel[] labelLapMode;
	public UILabel labelResultTitleIndex;
	public UILabel labelResultTitleName;
	public UILabel labelResultTitleTime;
	public UILabel labelResultTitleCarName;

	// Forth page of result
	public GameObject panelBenefit;
	public DrawerAnimationWidget[] widgetBenefit;	
	public DrawerAnimationWidget widgetBarge;	
	public UILabel[] labelBenefitTitle;
	public UISprite[] imgBenefitBarge;
	public UILabel[] labelBenefitCoin;
	public UILabel[] labelBenefitSkillPoint;
	public UISprite imgHint;
	public UISprite imgBargeLargeBackground;
	public UISprite imgBargeLargeForeground;
	public UILabel labelBenefitHint;			
	public UILabel labelBenefitSkillPointGet;
	public UILabel labelHint;	

	/// <summary>
	/// Set by UpdateResult when the player's archive rank rose during this result. Read by both
	/// benefit animation chains to add the level-up step.
	/// </summary>
	public bool needShowLevelUp;
	public UILabel labelLevelUp;
	
	// Bottom page of result
	public GameObject panelSuccessButtons;
	public LabelButtonWidget btnShowBenefit;
	public GameObject panelButtons;
	public LabelButtonWidget btnContinue;
	public LabelButtonWidget btnRetry;
	public LabelButtonWidget btnUpload;
	public LabelButtonWidget btnVideo;
	public UILabel labelVideoReward;
	public UISprite spriteVideoIcon;
	
	public GameObject widgetRegularBenefit;
	public GameObject widgetExamBenefit;
	public UILabel labelArchive;
	public UILabel labelExamArchive;
	public UISprite imgArchive;
	public UISprite imgExamBargeBackground;
	public UISprite imgExamBargeForeground;
	public AudioClip soundStar;
	
	public UIEventListener.VoidDelegate delShowBenefit;
	public UIEventListener.VoidDelegate delUpload;
	public UIEventListener.VoidDelegate delReturnToLevel;
	public UIEventListener.VoidDelegate delContinue;
	public UIEventListener.VoidDelegate delRetry;
	public UIEventListener.VoidDelegate delBackToCarView;
	public UIEventListener.VoidDelegate delViewOnline;
	public UIEventListener.VoidDelegate delVideo;

	/// <summary>
	/// Number of stars earned (0 to 3) in a non-exam win. It decides how many star animations
	/// StartAnimationResult plays before the result panels.
	/// </summary>
	private int starsCount;
	
	public UILabel labelLoseTop;
	public UILabel labelLoseTips;
	public UISprite imgLoseTips;
	public UILabel labelLoseBottom;
	public UILabel labelOnline;
	public LabelButtonWidget btnSuggestOk;
	public LabelButtonWidget btnSuggestCancel;
	public UILabel labelSuggestTitle;
	public UILabel labelSuggestPrice;
	public UILabel labelSuggestCoins;
	public UILabel labelSuggestN2O;
	public UISprite imgMatchEnd;
	public GameObject panWaiting;
	public UILabel labelWaiting;
	/// <summary>
	/// Total race time sent by DoUploadMatchRecode and stored per match in OnRequestCallback. It is
	/// set only when award-rank mode detects a new record.
	/// </summary>
	private float newRecodeTime;

	private int n2oCount;
	private int crashCount;

	/// <summary>
	/// Server-provided path of the record file. It is kept so DoUploadMatchFile can retry the file
	/// upload after an error.
	/// </summary>
	private string recordPath;
	
	/// <summary>
	/// Set when a new award-rank record must wait for the after-game info dialog.
	/// InputDialogConfirm reads it and starts the upload after the dialog answer.
	/// </summary>
	private bool needUpload;
	
	private int costedTime;
	private int betterCarId;
	private bool isCurrentWin;
	/// <summary>
	/// Level record time read before UpdateResult overwrites level.RecordTime. ShowOnlineButton
	/// compares against it to tell whether this race beat the earlier record.
	/// </summary>
	private float savedRecordTime;
	private ArchiveInfo oldArchiveInfo;
    public UISprite spriteNewRecord;
	public UISprite spriteFirstPass;
	public UITexture sliderTop;
	
	private GiftDialogController giftController;

	/// <summary>
	/// Car id suggested after repeated failures. 0 or less means no suggestion. It is reset in
	/// UpdateResult, set by OnLevelFailed and read by ShowSuggestCar and UnlockCarSuccess.
	/// </summary>
	private int suggestCarId;
	private CarInfo suggestCarInfo;
	private GameObject suggestCarPanel;

	#region Lifecycle
	
	void Awake()
	{
		Debug.Log("!! NewResultView Awake --------");
		
		// The delegate fields are read here by value, so delRetry, delContinue and delVideo must
		// be assigned before Awake runs. Assigning them later does not reach these buttons.
		btnRetry.SetDelegate(delRetry);
		btnRetry.SetLabel(i18n.GetString(159));

		btnContinue.SetDelegate(delContinue);
		btnShowBenefit.SetDelegate(ShowPanelBenefit);
		btnVideo.SetDelegate(delVideo);
		btnContinue.SetLabel(i18n.GetString(1));
		// In award-rank mode the benefit button acts as a plain back button, because
		// ShowPanelBenefit returns to the award scene. So it gets a different caption.
		if (SceneConstant.isAwardRank) {
			btnShowBenefit.SetLabel(i18n.GetString(0));
		} else {
			btnShowBenefit.SetLabel(i18n.GetString(133));
		}
		
		spriteFirstPass.spriteName = i18n.GetString(650);
		spriteNewRecord.spriteName = i18n.GetString(651);
		
		// The upload/online button is offered only for language 0. AnimationBenefitBotton uses the
		// same check before calling ShowOnlineButton.
		if (i18n.CurrentLanguage != 0) {
			btnUpload.Hide();
		}

		labelResultTitleIndex.text = i18n.GetString(126);
		labelResultTitleName.text = i18n.GetString(147);
		labelResultTitleTime.text = i18n.GetString(148);
		labelResultTitleCarName.text = i18n.GetString(149);
	}

	void Start()
	{
		// Asks the ad controller for a full-screen video and an interstitial. Between them it
		// reports the selected level's GID for the first-race-end event.
		YAdsController.ShowFullVideo(1, "胜利失败界面全屏视频");
		UMengConstant.CheckFirstEndRace(LevelInfoManager.GetSelectedLevelInfo().GID);
		YAdsController.ShowInsert(4, "胜利失败界面插屏");
	}
	
	/// <summary>
	/// Creates the file.
	/// </summary>
	private void CreateFile(string path, string name, string info)
	{
		// Opens path + "//" + name, creating the file if missing or appending otherwise. It writes
		// info as one line and closes the writer.
		Debug.Log("!! NewResultView CreateFile --------");
		
		FileInfo inFile = new FileInfo(path + "//" + name);
		StreamWriter wr;
		
		if (!inFile.Exists)
		{
			wr = inFile.CreateText();
		}
		else
		{
			wr = inFile.AppendText();
		}		
		
		wr.WriteLine(info);
		wr.Close();
		wr.Dispose();
	}
	
	#endregion
	
	#region Animation

	private void StartAnimationResult()
	{
		// Starts the result timeline at 0.5 seconds. With 2 stars: star 1 at 0.5 s, star 2 at 1.0
		// s, left panel at 1.5 s, right panel at 2.5 s, bottom buttons at 3.5 s.
		Debug.Log("!! NewResultView StartAnimationResult --------");
		
		panelResult.SetActive(true);

		// Award-rank results and zero-star results have no stars to show, so they skip straight to
		// the left panel.
		if (SceneConstant.isAwardRank) {
			Invoke("AnimationResultLeft", 0.5f);
			return;
		}
		
		if (starsCount == 0) {			
			Invoke("AnimationResultLeft", 0.5f);
			return;
		}
		
		Invoke("AnimationStar1", 0.5f);
	}

	protected void AnimationStar1()
	{
		Debug.Log("!! NewResultView AnimationStar1 --------");
		
		// Each star step shows its sprite and plays the star sound. It then either ends the star
		// run when starsCount is reached or schedules the next star 0.5 seconds later.
		stars[0].gameObject.SetActive(true);
		NGUITools.PlaySound(soundStar, NGUITools.soundVolume);
	
		if (starsCount == 1) {
			Invoke("AnimationResultLeft", 0.5f);
			return;	
		}

		Invoke("AnimationStar2", 0.5f);
	}

	protected void AnimationStar2()
	{
		Debug.Log("!! NewResultView AnimationStar2 --------");
		
		stars[1].gameObject.SetActive(true);
		NGUITools.PlaySound(soundStar, NGUITools.soundVolume);

		if (starsCount == 2) {
			Invoke("AnimationResultLeft", 0.5f);
			return;	
		}
		
		Invoke("AnimationStar3", 0.5f);
	}

	protected void AnimationStar3()
	{
		Debug.Log("!! NewResultView AnimationStar3 --------");
		
		stars[2].gameObject.SetActive(true);
		NGUITools.PlaySound(soundStar, NGUITools.soundVolume);
		
		Invoke("AnimationResultLeft", 0.5f);
	}

	protected void AnimationResultLeft()
	{
		Debug.Log("!! NewResultView AnimationResultLeft --------");
		
		// Shows the ranking table, then the lap breakdown one second later.
		panelResultLeft.SetActive(true);

		Invoke("AnimationResultRight", 1f);
	}

	protected void AnimationResultRight()
	{
		Debug.Log("!! NewResultView AnimationResultRight --------");

		panelResultRight.SetActive(true);

		Invoke("AnimationResultBotton", 1f);
	}

	protected void AnimationResultBotton()
	{
		Debug.Log("!! NewResultView AnimationResultBotton --------");
		
		// Winners (and every award-rank result) get the benefit button. Losers get the
		// retry/continue row, plus the car purchase panel if OnLevelFailed picked a car.
		if (SceneConstant.isAwardRank) {
			panelSuccessButtons.SetActive(true);	
		} else {
			if (isCurrentWin) {
				panelSuccessButtons.SetActive(true);
			} else {
				panelButtons.SetActive(true);
				btnContinue.imgFG.gameObject.SetActive(false);
				ShowSuggestCar();
			}	
		}
	}
	
	private void ShowOnlineButton()
	{
		Debug.Log("!! ShowOnlineButton =====");
		
		// By now UpdateResult has written this race's total into RecordTime, so currentN2oTime is
		// the new time. savedRecordTime holds the earlier one. Example: saved 80.0 and new 75.0
		// give true, and a saved value of 0 or less also gives true.
		float currentN2oTime = LevelInfoManager.GetSelectedLevelInfo().RecordTime;
		bool lessThanRecord = (savedRecordTime <= 0) || (currentN2oTime < savedRecordTime);
		
		if (isCurrentWin && lessThanRecord && !OnlineSettings.IsBlackUser()) {
			labelLoseTop.cachedGameObject.SetActive(false);
			labelLoseBottom.cachedGameObject.SetActive(false);
			labelOnline.text = i18n.GetString(158);
			labelOnline.cachedGameObject.SetActive(false);
			
			btnUpload.gameObject.SetActive(false);
			btnUpload.imgFG.gameObject.SetActive(false);
			btnContinue.imgFG.gameObject.SetActive(false);
			// btnUpload is rebound from the lose-screen action to opening the online view.
			btnUpload.SetDelegate(ShowOnlineView);
		}
	}
	
	private void ShowOnlineView(GameObject go)
	{
		Debug.Log("!! NewResultView ShowOnlineView --------");
		
		// Moves the highlight from the upload button to continue, then hands control to the
		// owner's online-view delegate.
		btnUpload.imgFG.gameObject.SetActive(false);
		btnContinue.imgFG.gameObject.SetActive(true);
		delViewOnline(go);
	}

	private void DoUploadMatchFile(GameObject go)
	{
		// Retry handler for the record-file upload. It reuses recordPath from the last successful
		// match-record response.
		Debug.Log("!! NewResultView DoUploadMatchFile --------");
		
        panWaiting.gameObject.SetActive(true);
        labelWaiting.text = i18n.GetString(244) + "...";
		
		OnlineController.Instance.UploadRecodeFile(OnUploadCallback, recordPath);
	}
	
	private void DoCancelMatch(GameObject go)
	{
		// Used when an upload is abandoned. It reveals the benefit button, which in award-rank
		// mode leads back to the award scene.
		Debug.Log("!! NewResultView DoCancelMatch --------");
		
		btnShowBenefit.Show();
	}

	protected void OnUploadCallback(object request, object response, int error)
	{
		Debug.Log("!! NewResultView OnUploadCallback --------");
		
		// The waiting panel is hidden on both outcomes. On error, the message dialog offers
		// retrying the file upload or cancelling.
		panWaiting.gameObject.SetActive(false);
		if (error != 0)
		{
			OnlineController.Instance.ShowErrorMessage(error, gameObject, DoUploadMatchFile, DoCancelMatch);
		} else {
			btnShowBenefit.Show();
		}
	}

	protected void OnRequestCallback(object request, object response, int error)
	{
		Debug.Log("!! NewResultView OnRequestCallback --------");
		
		// A transport error offers a retry of the whole match record. A non-zero status in the
		// response offers only cancel on both dialog buttons.
		ResponseAwardRankRecode resp = response as ResponseAwardRankRecode;
		
		if (error != 0)
		{
			OnlineController.Instance.ShowErrorMessage(error, gameObject, DoUploadMatchRecode, DoCancelMatch);
			panWaiting.gameObject.SetActive(false);
			return;
		}
		else
		{
			if (error == 0)
			{
				if (resp.status.HasValue && resp.status.Value != 0)
				{
					OnlineController.Instance.ShowErrorMessage(resp.status.Value, gameObject, DoCancelMatch, DoCancelMatch);
					panWaiting.gameObject.SetActive(false);
					return;
				}
			}
		}

        // On success the local award list is refreshed when sent. The record time, car GID, N2O
        // count and crash count are stored under the current match id.
        if (resp.awardList != null)
        {
            AwardRankManager.CurrentEntity.RefershAwardList(resp.awardList);
        }
        EntityAwardRank.SetUserRecode(AwardRankManager.CurrentEntity.matchId.Value, newRecodeTime);
        EntityAwardRank.SetUserCarGid(AwardRankManager.CurrentEntity.matchId.Value, RaceManager.instance.racer.carGid);
        EntityAwardRank.SetUserN2oCount(AwardRankManager.CurrentEntity.matchId.Value, n2oCount);
        EntityAwardRank.SetUserCrashCount(AwardRankManager.CurrentEntity.matchId.Value, crashCount);

        // When the server returns a file path, a second upload follows and OnUploadCallback
        // finishes the flow. Otherwise the flow ends here with the benefit button shown.
        if (resp.recordPath != null)
		{
            recordPath = resp.recordPath;
			OnlineController.Instance.UploadRecodeFile(OnUploadCallback, resp.recordPath);
		}
		else
		{
			panWaiting.gameObject.SetActive(false);
			btnShowBenefit.Show();
		}
	}

	/// <summary>
	/// First step of the award-rank upload. It sends the N2O count, crash count and new record time
	/// captured in UpdateResult, and OnRequestCallback handles the reply.
	/// </summary>
	private void DoUploadMatchRecode(GameObject go)
	{
		Debug.Log("!! NewResultView DoUploadMatchRecode --------");
		
        panWaiting.gameObject.SetActive(true);
        labelWaiting.text = i18n.GetString(244);
		
        OnlineController.Instance.UploadMatchRecode(OnRequestCallback, n2oCount, crashCount, newRecodeTime);
	}

	private void Back()
	{
		Debug.Log("!! NewResultView Back --------");
		
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Award);
	}

	private void ShowPanelBenefit(GameObject btn)
	{
		Debug.Log("!! NewResultView ShowPanelBenefit --------");
		
		// In award-rank mode there is no benefit page, and this button only leaves to the award
		// scene.
		if (SceneConstant.isAwardRank) {
			Back();
			return;
		}
		
		panelResult.SetActive(false);
		panelSuccessButtons.SetActive(false);
		
		widgetRegularBenefit.SetActive(true);
		widgetExamBenefit.SetActive(false);
		panelBenefit.SetActive(true);
		
		sliderTop.gameObject.SetActive(true);
		btnUpload.imgFG.gameObject.SetActive(false);
		
		StartAnimationBenefit();
		// Random.Range with int arguments returns 0 to 9, so the Android bridge call happens in 5
		// of 10 cases.
		if(UnityEngine.Random.Range(0,10) < 5) {
			AndroidJavaClass jo = new AndroidJavaClass("org.roid.sharp.ILBridge");
			jo.CallStatic ("mediaLoadInter");
		}
	}
	
	private void ShowPanelExamBenefit(GameObject btn)
	{
		// Exam variant of the benefit page: no reward rows, only the optional level-up at 0.5 s,
		// then the buttons either at 0.5 s or at 1.5 s after a level-up.
		Debug.Log("!! NewResultView ShowPanelExamBenefit --------");
		
		panelResult.SetActive(false);
		panelSuccessButtons.SetActive(false);
		
		widgetRegularBenefit.SetActive(false);
		widgetExamBenefit.SetActive(true);
		panelBenefit.SetActive(true);
		
		btnUpload.imgFG.gameObject.SetActive(false);
		
		float invokeTime = 0.5f;
		if (needShowLevelUp) {
			Invoke("AnimationLevelUp", invokeTime);
			invokeTime ++;
		}
		
		Invoke("AnimationBenefitBotton", invokeTime);
	}
	
	private void StartAnimationBenefit()
	{
		Debug.Log("!! NewResultView StartAnimationBenefit --------");
		
		// Each enabled step is scheduled one second after the previous. Example: flags {false,
		// true, true} with a level-up give benefit 2 at 0.5 s, benefit 3 at 1.5 s, badge at 2.5 s,
		// level-up at 3.5 s and buttons at 4.5 s.
		float invokeTime = 0.5f;
		if (needShowBenefit[0]) {
			Invoke("AnimationBenefit1", invokeTime);
			invokeTime++;
		}
		
		if (needShowBenefit[1]) {
			Invoke("AnimationBenefit2", invokeTime);
			invokeTime++;
		}
		
		if (needShowBenefit[2]) {
			Invoke("AnimationBenefit3", invokeTime);
			invokeTime++;
		}
		
		Invoke("AnimationBenefitBarge", invokeTime);
		invokeTime++;
		
		if (needShowLevelUp) {
			Invoke("AnimationLevelUp", invokeTime);
			invokeTime ++;
		}

		Invoke("AnimationBenefitBotton", invokeTime);
	}
	
	protected void AnimationLevelUp()
	{
		Debug.Log("!! NewResultView AnimationLevelUp --------");
		
		labelLevelUp.gameObject.SetActive(true);
	}

	protected void AnimationBenefit1()
	{
		Debug.Log("!! NewResultView AnimationBenefit1 --------");
		
		widgetBenefit[0].gameObject.SetActive(true);
	}
	
	protected void AnimationBenefit2()
	{
		Debug.Log("!! NewResultView AnimationBenefit2 --------");
		
		// When the star row is the only reward row, its entry offset is zeroed so it slides in on
		// its resting line.
		if (!needShowBenefit[0] && !needShowBenefit[2]) {
			widgetBenefit[1].positionOffSetIn.y = 0;
		}
		
		widgetBenefit[1].gameObject.SetActive(true);
	}
	
	protected void AnimationBenefit3()
	{
		Debug.Log("!! NewResultView AnimationBenefit3 --------");
		
		widgetBenefit[2].gameObject.SetActive(true);
	}
	
	protected void AnimationBenefitBarge()
	{
		Debug.Log("!! NewResultView AnimationBenefitBarge --------");
		
		widgetBarge.gameObject.SetActive(true);
	}

	protected void AnimationBenefitBotton()
	{
		Debug.Log("!! NewResultView AnimationBenefitBotton --------");
		
		// Shows the bottom buttons. For language 0 it also checks whether the online button
		// applies.
		panelButtons.SetActive(true);
		
		if (i18n.CurrentLanguage == 0) {
			ShowOnlineButton();	
		}
	}

	private void HideGiftController(GameObject go)
	{
		Debug.Log("!! NewResultView HideGiftController --------");
		
		// Removes the gift dialog and clears the reference, so a second call does nothing.
		if (giftController != null) {
			giftController.Remove();
			giftController = null;
		}
	}

	private void UnlockNextLevel()
	{
		Debug.Log("!! NewResultView UnlockNextLevel --------");
		
		// Id % 6 gives the level's slot within its chapter, for example Id 13 gives slot 1. The
		// next level unlocks only when this slot is the chapter's current unlock frontier, so
		// replaying an earlier level does not advance it.
		int index = LevelInfoManager.GetSelectedLevelInfo().Id;
		if (ChapterInfoData.datas[LevelInfoManager.GetSelectedLevelInfo().ChapterId].CurrentUnlockLevel == index % 6) {
			LevelInfoManager.UnlockNextLevel(LevelInfoManager.GetSelectedLevelInfo().ChapterId);
		}
	}

	private void BackToCarViewForUpgrade(GameObject btn)
	{
		Debug.Log("!! NewResultView BackToCarViewForUpgrade --------");
		
		// rmdCarId -1 means no car is recommended. Entry 4 is the entry value CarView gets from
		// both result-screen shortcuts.
		CarView.rmdCarId = -1;
		CarView.entry = 4;
		delBackToCarView(null);
	}
	
	private void BackToCarViewForBetterCar(GameObject btn)
	{
		Debug.Log("!! NewResultView BackToCarViewForBetterCar --------");
		
		// betterCarId was set to the hero's car id + 1 when the lose screen picked the buy-a-car
		// hint.
		CarView.rmdCarId = betterCarId;
		CarView.entry = 4;
		delBackToCarView(null);
	}

	private void InputDialogConfirm(GameObject go, int type, bool confirm)
	{
		Debug.Log("!! NewResultView InputDialogConfirm --------");
		
		// A confirmed after-game info dialog marks the popup as done, so later award-rank records
		// upload immediately instead of waiting.
		if (type == ComponentConstant.UPDATE_INFO_TYPE_AFTER_GAME && confirm) {
            GameSettings.HasPopup = 1;
		}
		
		if (needUpload) {
			DoUploadMatchRecode(null);
		}
	}

	public void ShowVideoButton(bool show, string spriteName, string count)
	{
		Debug.Log("!! NewResultView ShowVideoButton --------");
		
		// When shown, fires the tracking event and sets the reward amount and icon on the video
		// button.
		btnVideo.gameObject.SetActive(show);
		if (show) {
		    Adjust.OnEvent("ADJUST_EVENT_TOKEN");
			labelVideoReward.text = count;
			spriteVideoIcon.spriteName = spriteName;
		}
	}

	public void UpdateResult(
		bool isWin,	
		int rank, 
		RaceRegister hero, 
		RaceRegister[] registers, 
		bool isFirstPass, 
		int star)
	{
		Debug.Log("!! NewResultView UpdateResult --------");
		
		// Clears any suggestion left from an earlier result. OnLevelFailed may set a new one
		// below.
		suggestCarId = 0;
		
		btnVideo.gameObject.SetActive(PlatformUtil.QX_HasVideo());
		
		TweenPosition panelResultRight_TweenPosition = panelResultRightLabel.GetComponent<TweenPosition>();
		
		// Winners are offered a coin reward and losers an N2O reward. The button only appears if a
		// video is available.
		if (isWin) {
			ShowVideoButton(PlatformUtil.QX_HasVideo(), "IconCoin", "200");
		} else {
			ShowVideoButton(PlatformUtil.QX_HasVideo(), "IconN2O", "3");
		}

		// Award-rank branch: it only displays results and may upload a new record. It grants no
		// coins, stars or unlocks.
		if (SceneConstant.isAwardRank) {
			{
				n2oCount = hero.TotalN2OFireCount;
				crashCount = hero.TotalCrashRoadCount;
				isCurrentWin = isWin;

				LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
				savedRecordTime = level.RecordTime;
				
				labelTime.text = Utils.ConvertTime2String(hero.totalTime);
	
				btnUpload.Hide();
				btnRetry.Hide();
				
				panelStar.SetActive(false);
				imgPass.gameObject.SetActive(false);
				imgMatchEnd.gameObject.SetActive(true);
	
				RaceRegister.LapInfo[] laps = hero.laps;
				float totalCostTime = 0f;
				// Lap rows up to levelConfig.circles are filled and the rest are hidden. Positive
				// lap times are summed. A lap without a time shows the race-type text and sets the
				// total to -1 as the unfinished marker.
				for (int i = 0; i < widgetLabelLap.Length; i++) {
					if (RaceManager.levelConfig.circles > i) {
						labelLap1[i].text = string.Format(i18n.GetString(135), i + 1);
						labelLap3[i].text = string.Format(i18n.GetString(144), laps[i].n2oFireCount, laps[i].crashRoadSideCount);
						if (laps[i].time > 0f) {
							labelLap2[i].text = Utils.ConvertTime2String(laps[i].time);
							totalCostTime = totalCostTime + laps[i].time;
						} else {
							if (level.RaceType.Id == 2) {
								labelLap2[i].text = i18n.GetString(137);
							}
	
							if (level.RaceType.Id == 1) {
								labelLap2[i].text = i18n.GetString(138);
							}
							
							totalCostTime = -1f;
						}
					} else {
						widgetLabelLap[i].gameObject.SetActive(false);
					}
				}

				// With fewer than 3 laps the total row moves into the first unused lap slot.
				// Example: 2 laps put it at the position of lap row index 2.
				if (RaceManager.levelConfig.circles < 3) {
					widgetLabelTotal.transform.localPosition = widgetLabelLap[RaceManager.levelConfig.circles].transform.localPosition;
				}
	
				// With HasPopup 0 the confirm is applied directly, setting HasPopup to 1 with
				// needUpload still false. The record check below then sees 1 and uploads at once.
				// needUpload is set only for other HasPopup values.
				if (GameSettings.HasPopup == 0) {
					InputDialogConfirm(null, ComponentConstant.UPDATE_INFO_TYPE_AFTER_GAME, true);
				}
	
				// It is a new record when the race finished (total > 0) and either no record
				// exists (0 or less) or the total beats it. The benefit button stays hidden until
				// the upload callbacks show it.
				if (totalCostTime > 0 && (level.RecordTime > totalCostTime || level.RecordTime <= 0))
				{
					textRecord.spriteName = i18n.GetString(651);
					textRecord.gameObject.SetActive(true);
					newRecodeTime = totalCostTime;
					if (GameSettings.HasPopup == 1) {
						DoUploadMatchRecode(null);
					} else {
						needUpload = true;
					}
					btnShowBenefit.Hide();
				}
	
				if (totalCostTime > 0) {
					if (level.RecordTime > 0) {
						// Example: record 62.5 and total 60.0 give diff 2.5, shown as "2.50" with
						// string 142. A slower run shows the positive gap with string 143.
						float costTimeDiff = level.RecordTime - totalCostTime;
						if (costTimeDiff > 0) {
							labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
							labelTotalRecord.text = string.Format(i18n.GetString(139), Utils.ConvertTime2String(level.RecordTime)) + string.Format(i18n.GetString(142), costTimeDiff.ToString("f2"));
						} else {
							labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
							labelTotalRecord.text = string.Format(i18n.GetString(139), Utils.ConvertTime2String(level.RecordTime)) + string.Format(i18n.GetString(143), (-costTimeDiff).ToString("f2"));
						}
					} else {
						labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
						labelTotalRecord.gameObject.SetActive(false);
					}
				} else {
					if (level.RaceType.Id == 2) {
							labelTotalTime.text = i18n.GetString(137);
						labelTotalRecord.gameObject.SetActive(false);
					}
	
					if (level.RaceType.Id == 1) {
						labelTotalTime.text = i18n.GetString(138);
						labelTotalRecord.gameObject.SetActive(false);
					}
				}
				
				// Fills up to 8 ranking rows in finishing order and hides rows beyond the register
				// count. The hero's row is wrapped in NGUI colour tags [F0BD15]...[-].
				for (int j = 0; j < 8; j++) {
					if (registers.Length > j) {
						widgetResults[j].SetActive(true);
						imgCarClass[j].spriteName = "Icon" + registers[j].vehicle.carInfo.ClassType.ClassTypeName;
						if (registers[j].vehicle.isHero) {
							labelPlayerIndex[j].text = "[F0BD15]" + (j + 1) + "[-]";
							labelPlayerNames[j].text = "[F0BD15]" + registers[j].vehicle.namePlayer + "[-]";
							labelPlayerCarNames[j].text = "[F0BD15]" + registers[j].vehicle.carName + "[-]";
							// For race type 2 only the first two places show a time, and the rest
							// show string 137. For race type 1 a negative hero time shows string
							// 138.
							if (level.RaceType.Id == 2) {
								if (j > 1) {
									labelTimes[j].text = "[F0BD15]" + i18n.GetString(137) + "[-]";
								} else {
									labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
								}
							} else if (level.RaceType.Id == 1) {
								if (registers[j].totalTime < 0) {
									labelTimes[j].text = "[F0BD15]" + i18n.GetString(138) + "[-]";
								} else {
									labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
								}
							} else {
								labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
							}
						} else {
							labelPlayerIndex[j].text = (j + 1) + string.Empty;
							labelPlayerNames[j].text = registers[j].vehicle.namePlayer;
							labelPlayerCarNames[j].text = registers[j].vehicle.carName;
							if (level.RaceType.Id == 2) {
								if (j > 1) {
									labelTimes[j].text = i18n.GetString(137);
								} else {
									labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
								}
							} else if (level.RaceType.Id == 1) {
								// Opponents in race type 1 show string 138 when they did not
								// finish or were slower than TimeLimitPassStandard[2].
								if (!registers[j].isFinishedLaps || registers[j].totalTime > level.TimeLimitPassStandard[2]) {
									labelTimes[j].text = i18n.GetString(138);
								} else {
									labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
								}
							} else {
								labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
							}
						}
					} else {
						widgetResults[j].SetActive(false);
					}
				}
				for (int j = 0; j < 3; j ++) {
					labelLapMode[j].gameObject.SetActive(false);
				}
	
				// The title reuses labelTime.text, so labelTime must be set before this line.
				labelTitle.text = string.Format(i18n.GetString(145), rank, labelTime.text);
				
		     	StartAnimationResult();
			}	
		} else {
			isCurrentWin = isWin;
			LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
			savedRecordTime = level.RecordTime;
			labelTotal.text = i18n.GetString(140);
			// The archive rank is captured before any reward is granted. The comparisons near the
			// end then detect a rank-up caused by this race.
			oldArchiveInfo = ArchiveInfoManager.GetCurrentArchivement();
			
			int levelArchive = ArchiveInfoManager.GetCurrentArchivement().Id;

			int examIndex = -1;
			
			if (isWin) {
				
				UMengConstant.OnEvent("Pass", string.Format("{0}_PassCnt",level.GID));
				UMengConstant.FinishLevel("Level-"+level.Id);
				// The next archive exists only below index 9. The level-up text names the next
				// chapter if it is still locked, then appends the N2O bonus of the next archive.
				if (levelArchive + 1 < 9) {
					if (ChapterInfoData.datas[levelArchive + 1].IsLocked()) {
						labelLevelUp.text = string.Format(i18n.GetString(172), ChapterInfoData.datas[levelArchive + 1].NameString);
					}
					
					labelLevelUp.text = labelLevelUp.text + string.Format(i18n.GetString(173), ArchiveInfoData.datas[levelArchive + 1].N2OAddon);
				} else {
					labelLevelUp.text = string.Empty;
				}
				
				// Chapter 9 holds the exams. A passed exam gives a PASS stamp instead of stars,
				// and the benefit button opens the exam benefit page.
				if (level.ChapterId == 9) {
					btnUpload.SetDelegate(delReturnToLevel);

					btnRetry.Hide();
					btnShowBenefit.SetDelegate(ShowPanelExamBenefit);
					
					panelStar.SetActive(false);
					imgPass.gameObject.SetActive(true);
					imgPass.spriteName = "TextPASS";
					
					// examIndex is the 1-based position of this level in the exam chapter.
					// Example: the first exam level has Id 55 and this one Id 57, giving 3.
					examIndex = level.Id - LevelInfoManager.GetExamChapter().LevelInfos[0].Id + 1;
					
					if (!ArchiveInfoData.datas[examIndex].IsObtainedByExam) {
						UMengConstant.OnEvent("CarUse", string.Format("{0}_{1}", level.GID, hero.vehicle.carInfo.GID));
						
						string failTimesString;
						
						// Fail count is bucketed for the event: 0 to 5 gives "0" plus the count
						// (for example "03"), 6 to 10 gives "10", and above 10 gives "20".
						if (level.FailTimes <= 5) {
							failTimesString = "0" + level.FailTimes;
						} else if (level.FailTimes <= 10) {
							failTimesString = "10";
						} else {
							failTimesString = "20";
						}

						UMengConstant.CheckPassEventFirstPass(level.GID, failTimesString);
					}
					
					if (examIndex < 9) {
						if (ChapterInfoData.datas[examIndex].IsLocked()) {
							labelLevelUp.text = string.Format(i18n.GetString(172), ChapterInfoData.datas[examIndex].NameString);
						}
						
						labelLevelUp.text = labelLevelUp.text + string.Format(i18n.GetString(173), ArchiveInfoData.datas[examIndex].N2OAddon);
					} else {
						labelLevelUp.text = string.Empty;
					}

					// Passing exam N awards its archive and marks the skill point taken for the
					// first N * 6 level entries. Example: examIndex 2 marks entries 0 to 11.
					ArchiveInfoData.datas[examIndex].ObtainByExam();
						
					for (int chapter = 0; chapter < examIndex * 6; chapter++) {
						if (!LevelInfoData.datas[chapter].IsSkillPointObtained) {
							LevelInfoData.datas[chapter].IsSkillPointObtained = true;
						}
					}
				} else {
					// UnlockStars 0 means the level was never starred before, so first-pass events
					// are sent only once.
					if (level.UnlockStars == 0) {
						UMengConstant.OnEvent("CarUse", string.Format("{0}_{1}", level.GID, hero.vehicle.carInfo.GID));
						
						string failTimesString;
						
						if (level.FailTimes <= 5) {
							failTimesString = "0" + level.FailTimes;
						} else if (level.FailTimes <= 10) {
							failTimesString = "10";
						} else {
							failTimesString = "20";
						}
						UMengConstant.CheckPassEventFirstPass(level.GID, failTimesString);
						
						if (star != 0)
						{
                            UMengConstant.OnEvent("Pass", string.Format("{0}_Star{1}", level.GID, star));
						}
					}

					panelStar.SetActive(true);
					imgPass.gameObject.SetActive(false);
					level.UnlockStars = star;
					starsCount = star;
					
					labelBenefitTitle[0].text = i18n.GetString(150);
					labelBenefitCoin[0].text = "+" + level.FirstPassRewardCoin;
					labelBenefitSkillPoint[0].text = "+" + level.FirstPassRewardSkilPoint;
					
					// Star rewards are indexed in reverse: 3 stars read index 0 and 1 star reads
					// index 2. The star title is string 151 + star - 1. Only the star reward is
					// granted here; first-pass and record rewards are granted after the lap loop.
					labelBenefitTitle[1].text = i18n.GetString(151 + star - 1);
					labelBenefitCoin[1].text = "+" + level.StarRewardCoin[3 - star];
					labelBenefitSkillPoint[1].text = "+" + level.StarRewardSkillPoint[3 - star];
					GameSettings.AddCountCoin(level.StarRewardCoin[3-star]);
					ArchiveInfoManager.AddSkillPoint(level.StarRewardSkillPoint[3 - star]);
					
					labelBenefitTitle[2].text = i18n.GetString(154);
					labelBenefitCoin[2].text = "+" + level.RecordRewardCoin;
					labelBenefitSkillPoint[2].text = "+" + level.RecordRewardSkillPoint;
					
					
					imgHint.spriteName = i18n.GetString(647 + star - 1);
					
					UnlockNextLevel();
				}
				
			} else {
				UMengConstant.FailLevel("Level-"+level.Id);
				UMengConstant.OnEvent("Pass", string.Format("{0}_FailCnt",level.GID));
				if (level.ChapterId == 9) {
					panelStar.SetActive(false);
					imgPass.gameObject.SetActive(true);
					imgPass.spriteName = "TextFAIL";
					
					// A failed exam counts as a failure only while the current archive has not
					// been obtained by exam. A normal level counts only while it has never been
					// starred. Only counted failures can produce a car suggestion.
					if (!ArchiveInfoData.datas[levelArchive].IsObtainedByExam) {
						level.Fail();
						OnLevelFailed( level, hero );
					}
				} else {
					panelStar.SetActive(true);
					imgPass.gameObject.SetActive(false);
					if (level.UnlockStars == 0) {
						level.Fail();
						OnLevelFailed( level, hero );
					}
				}

				// When the car can still be upgraded, the lose hint suggests upgrading. btnUpload
				// is rebound to open the car view for upgrades.
				if (hero.vehicle.carInfo.CurrentMaxSpeedLevel < hero.vehicle.carInfo.UpgradeInfos.Length - 1) {
					labelLoseTop.text = string.Format("升级 [FF0000]{0}[-]",hero.vehicle.carInfo.CarName);
					imgLoseTips.gameObject.SetActive(true);
					labelLoseTips.text = string.Format("试着升级你的车使比赛更容易!");
					btnUpload.SetDelegate(BackToCarViewForUpgrade);
				} else {
                    int limitId = level.LimitId;
               
                    // For AVG limits the next car is suggested unless the hero already drives the
                    // last car of the allowed class list. BAR limits and unknown limit types fall
                    // back to retry.
                    if (level.LimitType.Id == (int)LimitType.Type.AVG)
                    {
                        List<CarInfo> cic = CarInfoManager.GetCurrentCarClassListInfo(limitId);
                        if (cic.Count > 0 && cic[cic.Count - 1].Id != hero.vehicle.carId)
                        {
                            labelLoseTop.text = string.Format( i18n.GetString(166), CarInfoData.datas[hero.vehicle.carId + 1].CarName);
                            imgLoseTips.gameObject.SetActive(true);
                            labelLoseTips.text = string.Format("买辆新车，享受速度带来的刺激!");
                            betterCarId = hero.vehicle.carId + 1;
                            btnUpload.SetDelegate(BackToCarViewForBetterCar);
                        }
                        else
                        {
                            labelLoseTop.text = i18n.GetString(168);
                            imgLoseTips.gameObject.SetActive(false);
                            btnUpload.SetDelegate(delRetry);
                        }
                    }
                    else if (level.LimitType.Id == (int)LimitType.Type.BAR)
                    {
                        labelLoseTop.text = i18n.GetString(168);
                        imgLoseTips.gameObject.SetActive(false);
                        btnUpload.SetDelegate(delRetry);
                    }
                    else if(level.LimitType.Id == (int)LimitType.Type.MAX || level.LimitType.Id == (int)LimitType.Type.MIN || level.LimitType.Id == (int)LimitType.Type.ANY)
					{
                        // For MAX, MIN and ANY limits the next car id is suggested unless the hero
                        // drives the car at data index 15.
                        if (hero.vehicle.carId != CarInfoData.datas[15].Id)
                        {
                            labelLoseTop.text = string.Format(i18n.GetString(166), CarInfoData.datas[hero.vehicle.carId + 1].CarName);
                            imgLoseTips.gameObject.SetActive(true);
                            labelLoseTips.text = string.Format("买辆新车，享受速度带来的刺激!");
                            betterCarId = hero.vehicle.carId + 1;
                            btnUpload.SetDelegate(BackToCarViewForBetterCar);
                            
                        }
                        else
                        {						
                            labelLoseTop.text = i18n.GetString(168);
                            imgLoseTips.gameObject.SetActive(false);
                            btnUpload.SetDelegate(delRetry);
                        }
					}
                    else
                    {
                        labelLoseTop.text = i18n.GetString(168);
                        imgLoseTips.gameObject.SetActive(false);
                        btnUpload.SetDelegate(delRetry);
                    }
				}
				
				btnUpload.gameObject.SetActive(true);
			}

			// Same lap summing as the award-rank branch: the total becomes -1 when any lap has no
			// time.
			RaceRegister.LapInfo[] laps = hero.laps;
			float totalCostTime = 0f;
			for (int i = 0; i < widgetLabelLap.Length; i++) {
				if (RaceManager.levelConfig.circles > i) {
					labelLap1[i].text = string.Format(i18n.GetString(135), i + 1);
					labelLap3[i].text = string.Format(i18n.GetString(144), laps[i].n2oFireCount, laps[i].crashRoadSideCount);
					if (laps[i].time > 0f) {
						labelLap2[i].text = Utils.ConvertTime2String(laps[i].time);
						totalCostTime = totalCostTime + laps[i].time;
					} else {
						if (level.RaceType.Id == 2) {
							labelLap2[i].text = i18n.GetString(137);
						}

						if (level.RaceType.Id == 1) {
							labelLap2[i].text = i18n.GetString(138);
						}
						
						totalCostTime = -1f;
					}
				} else {
					widgetLabelLap[i].gameObject.SetActive(false);
				}
			}

			if (RaceManager.levelConfig.circles < 3) {
				widgetLabelTotal.transform.localPosition = widgetLabelLap[RaceManager.levelConfig.circles].transform.localPosition;
			}

			if (isWin && level.ChapterId != 9) {
				// First-pass coins are always granted on a first pass. The skill point is granted
				// only when the level's chapter is at or above the current archive and the point
				// is still untaken. Otherwise the label says whether it came from play or from an
				// exam.
				if (isFirstPass) {
					GameSettings.AddCountCoin(level.FirstPassRewardCoin);
					if (level.ChapterId >= ArchiveInfoManager.GetCurrentArchivement().Id && !level.IsSkillPointObtained) {
						level.IsSkillPointObtained = true;
						level.IsSkillPointObtainedByPlay = true;
						ArchiveInfoManager.AddSkillPoint(level.FirstPassRewardSkilPoint);
						labelBenefitSkillPointGet.gameObject.SetActive(false);
					} else if (level.IsSkillPointObtained) {
						labelBenefitSkillPoint[0].gameObject.SetActive(false);
						if (level.IsSkillPointObtainedByPlay) {
							labelBenefitSkillPointGet.text = "关卡通过";
						} else {
							labelBenefitSkillPointGet.text = "通过考试";
						}
					} else {
						labelBenefitSkillPointGet.gameObject.SetActive(false);
					}
				} else {
					// Without a first pass the first-pass row is dropped. The star and record rows
					// take over the entry offsets of the rows above, so no gap is left.
					widgetBenefit[2].positionOffSetIn = widgetBenefit[1].positionOffSetIn;
					widgetBenefit[1].positionOffSetIn = widgetBenefit[0].positionOffSetIn;
					this.needShowBenefit[0] = false;
				}
				
				// && binds before ||, so the record reward applies either when a saved record
				// exists and the finished total beats it, or when no record is saved at all.
				if (level.RecordTime > totalCostTime && totalCostTime > 0 && level.RecordTime > 0 || level.RecordTime <= 0)
				{	
					GameSettings.AddCountCoin(level.RecordRewardCoin);
					ArchiveInfoManager.AddSkillPoint(level.RecordRewardSkillPoint);
					if( isFirstPass ){
						textRecord.spriteName = i18n.GetString(650);
					}else{
						textRecord.spriteName = i18n.GetString(651);
					}
					textRecord.gameObject.SetActive(true);					
				} else {
					this.needShowBenefit[2] = false;
				}
			}

			if (totalCostTime > 0) {
				if (level.RecordTime > 0) {
					float costTimeDiff = level.RecordTime - totalCostTime;
					if (costTimeDiff > 0) {
						labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
						labelTotalRecord.text = string.Format(i18n.GetString(139), Utils.ConvertTime2String(level.RecordTime)) + string.Format(i18n.GetString(142), costTimeDiff.ToString("f2"));
					} else {
						labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
						labelTotalRecord.text = string.Format(i18n.GetString(139), Utils.ConvertTime2String(level.RecordTime)) + string.Format(i18n.GetString(143), (-costTimeDiff).ToString("f2"));
					}
				} else {
					labelTotalTime.text = Utils.ConvertTime2String(totalCostTime);
					labelTotalRecord.gameObject.SetActive(false);
				}
			} else {
				if (level.RaceType.Id == 2) {
					labelTotalTime.text = i18n.GetString(137);

					labelTotalRecord.gameObject.SetActive(false);
				}

				if (level.RaceType.Id == 1) {
					labelTotalTime.text = i18n.GetString(138);

					labelTotalRecord.gameObject.SetActive(false);
				}
			}

			// Writes this race's total (or -1) to the level. savedRecordTime kept the earlier
			// value for ShowOnlineButton.
			level.RecordTime = totalCostTime;
			
			if (totalCostTime == -1) {
				if (level.RaceType.Id == 2) {
					labelTime.text = i18n.GetString(137);
				}

				if (level.RaceType.Id == 1) {
					labelTime.text = i18n.GetString(138);
				}
			} else {
				labelTime.text = Utils.ConvertTime2String(totalCostTime);
			}
			
			if (level.RaceType.Id == 1) {
				// Race type 1 lists each pass standard against the total. labelLapMode.Length - i
				// labels the rows 3, 2, 1 for a length of 3. Example: standard 90 and total 85
				// give "+" and the 5-second gap via string 20.
				for (int i = 0; i < this.labelLapMode.Length; i++) {
					if (totalCostTime == -1) {
						labelLapMode[i].text = string.Format(
							i18n.GetString(141), 
							this.labelLapMode.Length - i, 
							Utils.ConvertTime2String(level.TimeLimitPassStandard[i]), 
							i18n.GetString(138));
					} else {
						float timeDifference = level.TimeLimitPassStandard[i] - totalCostTime;
						
						if (timeDifference > 0) {
							string temp = "+" + Utils.ConvertTime2String( timeDifference );
							labelLapMode[i].text = string.Format(
								i18n.GetString(141), 
								this.labelLapMode.Length - i, 
								Utils.ConvertTime2String(level.TimeLimitPassStandard[i]), 
								string.Format(i18n.GetString(20),temp));
						} else {
							string temp = "-" + Utils.ConvertTime2String(-timeDifference);
							labelLapMode[i].text = string.Format(
								i18n.GetString(141), 
								this.labelLapMode.Length - i, 
								Utils.ConvertTime2String(level.TimeLimitPassStandard[i]), 
								string.Format(i18n.GetString(21), temp));
						}
					}
				}
			} else {
				// Other race types have no pass standards, so the lap-mode widget is hidden and
				// its slide tween is disabled.
				panelResultRight_TweenPosition.enabled = false;

				widgetLapMode.SetActive(false);
			}

			if (isWin) {
				if (level.ChapterId == 9) {
					// A higher archive id than the one captured at the start means the exam raised
					// the player's rank, so the level-up step is shown.
					if (levelArchive < ArchiveInfoManager.GetCurrentArchivement().Id) {
						labelExamArchive.text = string.Format(i18n.GetString(169), ArchiveInfoData.datas[examIndex].SkillPoint) + string.Format(i18n.GetString(170), ArchiveInfoData.datas[examIndex].ArchiveName);
                        UMengConstant.OnEvent("Rank", string.Format("{0}_{1}", ArchiveInfoData.datas[examIndex].GID, level.GID));
                        UMengConstant.SetPlayerLevel(ArchiveInfoManager.GetCurrentArchivement().Id);
                        needShowLevelUp = true;
					} else {
						labelExamArchive.text = i18n.GetString(115);
						needShowLevelUp = false;
					}
					
					if (i18n.CurrentLanguage != 0) {
						imgArchive.gameObject.SetActive(false);
						labelArchive.text = ArchiveInfoData.datas[examIndex].ArchiveName;
					} else {
						labelArchive.gameObject.SetActive(false);
						imgArchive.spriteName = ArchiveInfoData.datas[examIndex].Icon;
					}
					
					imgExamBargeBackground.spriteName = ArchiveInfoData.datas[examIndex].IconLarge;
					imgExamBargeForeground.spriteName = ArchiveInfoData.datas[examIndex].IconForeground;
				} else {
					// With no rank change the hint shows skill points still needed for the next
					// archive. Example: the next archive needs 300 and the player has 220, so it
					// shows 80. At archive 9 or above it shows the current total.
					if (levelArchive == ArchiveInfoManager.GetCurrentArchivement().Id) {
						if (levelArchive < 9) {
							labelBenefitHint.text = string.Format(i18n.GetString(171), ArchiveInfoData.datas[levelArchive + 1].ArchiveName, ArchiveInfoData.datas[levelArchive + 1].SkillPoint - ArchiveInfoManager.SkillPoint);
						} else {
							labelBenefitHint.text = string.Format(i18n.GetString(174), ArchiveInfoManager.SkillPoint);
						}
	
						needShowLevelUp = false;
					} else {
						labelBenefitHint.text = string.Format("[F0BD15]{0}[-] to ", ArchiveInfoManager.SkillPoint) + string.Format(i18n.GetString(170), ArchiveInfoManager.GetCurrentArchivement().ArchiveName);
                        UMengConstant.OnEvent("Rank", string.Format("{0}_{1}", ArchiveInfoManager.GetCurrentArchivement().GID, level.GID));
                        UMengConstant.SetPlayerLevel(ArchiveInfoManager.GetCurrentArchivement().Id);
                        needShowLevelUp = true;
					}

					for (int i = 0; i < imgBenefitBarge.Length; i++) {
						imgBenefitBarge[i].spriteName = ArchiveInfoManager.GetCurrentArchivement().Icon;
					}
					
					imgBargeLargeBackground.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconLarge;
					imgBargeLargeForeground.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconForeground;
					
					// A rank-up in a normal level also unlocks the chapter with the new archive's
					// id if it is still locked.
					if (ChapterInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id].IsLocked()) {
						ChapterInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id].UnlockChapterImmidietly(null);
					}
				}
			}

			for (int j = 0; j < 8; j++) {
				if (registers.Length > j) {
					widgetResults[j].SetActive(true);
					imgCarClass[j].spriteName = "Icon" + registers[j].vehicle.carInfo.ClassType.ClassTypeName;
					if (registers[j].vehicle.isHero) {
						labelPlayerIndex[j].text = "[F0BD15]" + (j + 1) + "[-]";
						labelPlayerNames[j].text = "[F0BD15]" + registers[j].vehicle.namePlayer + "[-]";
						labelPlayerCarNames[j].text = "[F0BD15]" + registers[j].vehicle.carName + "[-]";
						if (level.RaceType.Id == 2) {
							if (j > 1) {
								labelTimes[j].text = "[F0BD15]" + i18n.GetString(137) + "[-]";
							} else {
								labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
							}
						} else if (level.RaceType.Id == 1) {
							if (registers[j].totalTime < 0) {
								labelTimes[j].text = "[F0BD15]" + i18n.GetString(138) + "[-]";
							} else {
								labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
							}
						} else {
							labelTimes[j].text = "[F0BD15]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
						}
					} else {
						labelPlayerIndex[j].text = (j + 1) + string.Empty;
						labelPlayerNames[j].text = registers[j].vehicle.namePlayer;
						labelPlayerCarNames[j].text = registers[j].vehicle.carName;
						if (level.RaceType.Id == 2) {
							if (j > 1) {
								labelTimes[j].text = i18n.GetString(137);
							} else {
								labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
							}
						} else if (level.RaceType.Id == 1) {
							if (!registers[j].isFinishedLaps || registers[j].totalTime > level.TimeLimitPassStandard[2]) {
								labelTimes[j].text = i18n.GetString(138);
							} else {
								labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
							}
						} else {
							labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
						}
					}
				} else {
					widgetResults[j].SetActive(false);
				}
			}

			labelTitle.text = string.Format(i18n.GetString(145), rank, labelTime.text);

			StartAnimationResult();
		}
	}
	
	public void PlaySoundWin(float[] timeArray)
	{
		Debug.Log("!! NewResultView PlaySoundWin --------");
		
		// Schedules one PlaySoundWinInvoke per entry in timeArray, measured in seconds from now,
		// when the sound switch is on.
		if (GameSettings.SoundSwitch == 1) {
			foreach (float time in timeArray) {
				Invoke("PlaySoundWinInvoke", time);
			}
		}
	}
	
	protected void PlaySoundWinInvoke()
	{
		Debug.Log("!! NewResultView PlaySoundWinInvoke --------");
		
		// Each call adds a new AudioSource component to this object and plays it.
		AudioSource src = gameObject.AddComponent<AudioSource>();
		src.playOnAwake = false;
		src.Play();
	}

	private void OnLevelFailed( LevelInfo info, RaceRegister hero )
	{
		Debug.Log("!! NewResultView OnLevelFailed --------");
		
		// A suggestion is only looked for after at least one earlier failure. The local
		// suggestCarId shadows the field, and only a positive result is stored.
		if ( info.FailCountAtime >= 1 )
		{
			int suggestCarId = FindCarNotBuy(hero.vehicle.carId);
			if( suggestCarId > 0 )
			{
				this.suggestCarId = suggestCarId;
			}
		}
	}

	private void ShowSuggestCar()
	{
		Debug.Log("!! NewResultView ShowSuggestCar --------");
		
		// Called when the lose buttons appear. It opens the purchase panel and builds the car
		// preview only when OnLevelFailed stored a car.
		if( suggestCarId > 0 )
		{
			panelSuggest.SetActive(true);
			btnSuggestOk.SetDelegate(OnSuggestOk);
			btnSuggestCancel.SetDelegate(OnSuggestCancel);
			CreateSuggestCar( suggestCarId );
		}
	}

    /// <summary>
    /// 寻找未解锁的车辆
    /// </summary>
    private int FindCarNotBuy( int currentCarId )
    {
		Debug.Log("!! NewResultView FindCarNotBuy --------");
		
        // Scans ids from the current car upward, including the current car. It returns the first
        // locked car whose shop entry has purchase type 0, or -1 if none exists.
        for( int i=currentCarId;i<=CarInfoManager.CarMaxIndex;++i )
        {
            CarInfo ci = CarInfoManager.GetCarInfoById(i);
            ShopInfo si = ci.BuyShopInfo;
            if (ci.IsLocked && si.PharseType.Id == 0)
            {
                Debug.Log("find a car:" + ci.CarName);
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// 创建推荐购买车
    /// </summary>
    private void CreateSuggestCar( int carId )
    {
		Debug.Log("!! CreateSuggestCar ====="  + carId);
		
        suggestCarInfo = CarInfoManager.GetCarInfoById(carId);

        // 创建购车面板
        this.suggestCarPanel = (GameObject)Instantiate(prefabSuggestCarPanel, new Vector3(0, -10000f, 0), Quaternion.identity);
        Transform holder = suggestCarPanel.transform.Find("holder");
        
        // 创建汽车模型
        GameObject viewCar = CarFacotry.CreateViewCar(suggestCarInfo.Alias,
                                            holder.localPosition, holder.localRotation);
        Transform trans = viewCar.transform;
        trans.parent = holder;
        trans.localScale = Vector3.one;
        trans.localEulerAngles = Vector3.zero;
        trans.localPosition = Vector3.zero;
        // Removes the model's Shadow child if present and turns off every child of Body whose name
        // starts with "Light".
        Transform shadow = trans.FindChild("Shadow");
        if (null != shadow)
            Destroy(shadow.gameObject);
        // 设置灯光
        Transform lights = trans.FindChild("Body");
        for(int i=0;i<lights.childCount;++i)
        {
            Transform tt = lights.GetChild(i);
            if( tt.name.StartsWith("Light") )
            {
                tt.gameObject.SetActive(false);
            }
        }
        MaterialFactory.SetupForView(viewCar, suggestCarInfo.GetCurrentSelectedPaint());

        labelSuggestTitle.text = string.Format("Driving [F0BD15]{0}[-] is easy to Pass", suggestCarInfo.CarName);
        labelSuggestCoins.text = "x" + GetCoinsCount(suggestCarInfo.ClassType.Id);
        labelSuggestN2O.text = "x" + GetN2OCount(suggestCarInfo.ClassType.Id);
        // PharseCurrency is divided by 100 before formatting, so a stored 600 is passed as 6.
        labelSuggestPrice.text = string.Format(i18n.GetString(505), suggestCarInfo.BuyShopInfo.PharseCurrency/100f);
    }

    /// <summary>
    /// 确认购车
    /// </summary>
    private void OnSuggestOk( GameObject go )
    {
		Debug.Log("!! NewResultView OnSuggestOk --------");
		
        // UnlockCarSuccess runs only after the unlock succeeds, so cancelling or failing leaves
        // the panel open.
        suggestCarInfo.UnlockCar(null, UnlockCarSuccess );
    }

    private void UnlockCarSuccess( GameObject go )
    {
		Debug.Log("!! NewResultView UnlockCarSuccess --------");
		
        // Closes the panel and destroys the preview. It then grants the class bonus shown in the
        // panel, selects the bought car and restarts the level with it.
        panelSuggest.SetActive(false);
        if (suggestCarPanel != null)
        {
            Destroy(suggestCarPanel);
            this.suggestCarPanel = null;
        }

        GameSettings.AddCountCoin(GetCoinsCount(suggestCarInfo.ClassType.Id));
        GameSettings.AddCountN2O(GetN2OCount(suggestCarInfo.ClassType.Id));

        // 重新开始游戏
        CarInfoManager.ChangeCarById(suggestCarId);
        StartGameInvoke();
    }

    protected static void StartGameInvoke()
    {
		Debug.Log("!! NewResultView StartGameInvoke --------");
		
		// Primes the ghost manager and the AI data for the selected level, then reloads through
		// the "RestartGame" scene.
		LevelInfo linf = LevelInfoManager.GetSelectedLevelInfo();
		RaceGhostManager.currentLevelInfo = linf;
		AIInfoManager.GetAIInfosByLevelId(linf.Id);
		
        VehicleInfo heroInfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead,
                                                      CarInfoManager.GetCurrentCarInfo());
        Application.LoadLevel("RestartGame");
    }

    private int GetCoinsCount( int classType )
    {
		Debug.Log("!! NewResultView GetCoinsCount --------");
		
        // Bonus coins per car class id: 0 gives the most and 3 the least. Any other class gets 0.
        // The same values feed the panel label and the grant.
        switch( classType )
        {
            case 0: return 50000;
            case 1: return 30000;
            case 2: return 20000;
            case 3: return 10000;
            default: break;
        }
        return 0;
    }

    private int GetN2OCount( int classType )
    {
		Debug.Log("!! NewResultView GetN2OCount --------");
		
        // Bonus N2O per car class id, on the same scale as GetCoinsCount. Unknown classes get 0.
        switch (classType)
        {
            case 0: return 10;
            case 1: return 6;
            case 2: return 4;
            case 3: return 2;
            default: break;
        }
        return 0;
    }

    /// <summary>
    /// 取消购车
    /// </summary>
    private void OnSuggestCancel(GameObject go)
    {
		Debug.Log("!! NewResultView OnSuggestCancel --------");
		
        // Closes the panel and destroys the preview model. The result screen stays as it was.
        panelSuggest.SetActive(false);
        if (suggestCarPanel != null)
        {
            Destroy(suggestCarPanel);
            this.suggestCarPanel = null;
        }
    }

    // 购车面板 end
	
	#endregion Animation
}
