/*
 * Runs the ranking tab for one level or exam, chosen by localLevelID in either 0..LevelGIDEnd or
 * ExamsGIDStart..ExamsGIDEnd. The arrows step within the current range and wrap, and the chapter
 * arrows jump in blocks of six across chapters 0 to 8. Each navigation redraws the labels, resets
 * the car filter, then requests data. The RequestDatas override copies the level GID and the
 * requestCarGID filter into the RaceDataProvider. The callback shows the player's row when a local
 * record exists.
 */
using UnityEngine;
using System.Collections.Generic;

public class TabRecord: TabContent
{
	public GameObject btnNew;
	public GameObject btnStart;
	public UILabel[] btnLevels;
	public UILabel labelCar;
	public UILabel labelChapterLeft;
	public UILabel labelChapterRight;
	public OnlineSwitchWidget switchWidget;
	public UILabel labelNewGame;
	public UILabel labelBetterGame;
	public UILabel labelNewGameTip;
	public GameObject btnChangeName;
	public UILabel labelChangeName;
	
	TableRow rowSelf;
	EntityRecord recordSelf;
	
	public int localLevelID=0;
	
	protected override void OnStart()
	{		
		labelNewGame.text = i18n.GetString(331);
		labelBetterGame.text = i18n.GetString(330);
		labelNewGameTip.text = i18n.GetString((localLevelID < 54)? 332: 333);
		labelChangeName.text = i18n.GetString(292);
		
		rowSelf = tableWidget.CreateRow(self);
		rowSelf.gameObject.GetComponent<AbstractWidget>().needScale = false;
		
		InitLevelButtons();		
	}		
	
	public EntityRecord GetSelfInfo()
	{
		LevelInfo selfLevelInfo = LevelInfoManager.GetLevelInfoByLevelId(localLevelID);
		// The cache is rebuilt only when the level's GID differs from the cached record's; name,
		// icon and skill are filled from local settings at that point.
		if(recordSelf == null || recordSelf.levelId != selfLevelInfo.GID)
		{
			recordSelf = selfLevelInfo.GetRecord();	
			recordSelf.icon = GameSettings.AvatarIndex;
			recordSelf.name = GameSettings.HeroName;
			recordSelf.skill = ArchiveInfoManager.SkillPoint;
		}
		return recordSelf;
	}
	
	public override void InvalidateData()
	{
		if (recordSelf != null) {
			recordSelf.icon = GameSettings.AvatarIndex;
			recordSelf.name = GameSettings.HeroName;
		}
		base.InvalidateData();
	}
	
	//请求前，特殊处理关卡Id，不能直接显示
	public override void RequestDatas (int? pageOffset, int? firstRow)
	{
		// Copies the car filter and the GID for localLevelID into the provider before each
		// request; OnLevelTotal sets the filter to null and OnLevelCar sets it to the level's car
		// GID.
		RaceDataProvider rdp = (dataProvider as RaceDataProvider);	
		rdp.carId = requestCarGID;
		rdp.levelId = LevelInfoManager.GetLevelInfoByLevelId(localLevelID).GID;
		base.RequestDatas(pageOffset, firstRow);
	}
	
	private int? requestCarGID;
	//为读取对应车的纪录使用
	private void RequestDatas (int? pageOffset, int? firstRow, int? carId)
	{
		// Sets the filter first so the public override copies it into the provider.
		requestCarGID = carId;
		RequestDatas(pageOffset, firstRow);		
	}
	
	protected override void AfterRequestCallback (int error)
	{
		if (error != Constant.Error.None) 
			return;

		LevelInfo fLevelInfo = LevelInfoManager.GetLevelInfoByLevelId(localLevelID);
		if (fLevelInfo.IsBlack()) 
		{
			btnStart.SetActive(false);
			btnNew.SetActive(false);
			btnChangeName.SetActive(false);
			rowSelf.Clear();
		}
		else
		{
			
			EntityRecord fSelfInfo = GetSelfInfo();
			// A null record id means no local result: the new-game button replaces start and
			// change-name, and the self row is cleared.
			if (fSelfInfo.id != null)
			{	
				provider.HiliColor = "[FFFF00]";
				rowSelf.SetRowData(provider.SetRowData((int)provider.GetResponse().myPosition, fSelfInfo));
				provider.HiliColor = null;
				btnStart.SetActive(true);
				btnNew.SetActive(false);
				btnChangeName.SetActive(true);
			}
			else
			{
				btnStart.SetActive(false);
				btnNew.SetActive(true);
				btnChangeName.SetActive(false);
				rowSelf.Clear();
			}				
		}				 
	}
	
	public RaceDataProvider provider { get { return dataProvider as RaceDataProvider; } }
	
	public override void OnBottomBarClicked ()
	{
		base.OnBottomBarClicked();	
	}
	
	public void StartGame()
	{
		LevelInfo fLevelInfo = LevelInfoManager.GetLevelInfoByLevelId(localLevelID);
		// Exams are gated on purchase and other levels on being locked; each gate opens its scene
		// with a page index and returns. Only past both gates is the level selected and the car
		// select scene opened.
		if (fLevelInfo.ChapterId == Constant.ExamsChapterIndex) {
			if (!LevelInfoManager.IsExamBuyed(fLevelInfo.Id)) {
				GameSettings.IndexExamPage = localLevelID - Constant.ExamsGIDStart;
				SceneConstant.ShowCommonScene(SceneConstant.CommonSceneTypeEnum.ExamUnlocked);
				return;
			}
		} else if (LevelInfoManager.IsLevelLocked(fLevelInfo.ChapterId, fLevelInfo.Id)) {
			GameSettings.IndexLevelPage = fLevelInfo.ChapterId;
			SceneConstant.ShowCommonScene(SceneConstant.CommonSceneTypeEnum.LevelLocked);
			return;
		}

		LevelInfoManager.SetSelectedLevelInfo (localLevelID);
		CarController.entry = 0;
		SceneConstant.ShowCommonScene(SceneConstant.CommonSceneTypeEnum.CarSelect);
	}
		
	//设置按钮，考虑到有exam了的级别表现不一样	
	void InitLevelButtons()
	{	
		Debug.Log("!! TabRecord InitLevelButtons =============");
		// Labels show the previous, current and next level, wrapping inside the exam range or
		// inside 0..LevelGIDEnd; for example, localLevelID 0 labels LevelGIDEnd as previous.
		if (localLevelID >= Constant.ExamsGIDStart) {
			btnLevels[1].text = FormatLevelName(localLevelID, 327);
			btnLevels[0].text = FormatLevelName((localLevelID != Constant.ExamsGIDStart)? localLevelID - 1: Constant.ExamsGIDEnd, 325);
			btnLevels[2].text = FormatLevelName((localLevelID != Constant.ExamsGIDEnd)? localLevelID + 1: Constant.ExamsGIDStart, 326);
		} else {
			btnLevels[1].text = FormatLevelName(localLevelID, 323);
			btnLevels[0].text = FormatLevelName((localLevelID != 0)? localLevelID - 1: Constant.LevelGIDEnd, 321);
			btnLevels[2].text = FormatLevelName((localLevelID != Constant.LevelGIDEnd)? localLevelID + 1: 0, 322);
		}
		if (labelCar != null)
		{			
			labelCar.text =
				CarInfoManager.GetCarInfoById(FindCarID(localLevelID)).CarName;
		}		
		if (labelChapterLeft != null)
		{
			labelChapterLeft.text = string.Format(i18n.GetString(319), GetChapterLeft() );
			labelChapterRight.text = string.Format(i18n.GetString(320), GetChapterRight() );
		}
		// Every level change resets the car filter to this level's car GID and unselects the
		// switch's left button, so requests after navigation are filtered by car.
		requestCarGID = CarInfoManager.GetCarInfoById(FindCarID(localLevelID)).GID;
		switchWidget.SetLeftButtonSelected(false);
	}
	
	/// <summary>
	/// Six levels per chapter over chapters 0 to 8, returned 1-based with wrap; for example,
	/// localLevelID 0 is chapter 0, wraps to 8 and returns 9.
	/// </summary>
	int GetChapterLeft()
	{
		int chapter = localLevelID/6;
		if ((--chapter)<0)
			chapter = 8;
		return chapter + 1;
	}
	
	/// <summary>
	/// For example, localLevelID 50 is chapter 8, wraps to 0 and returns 1.
	/// </summary>
	int GetChapterRight()
	{
		int chapter = localLevelID/6;
		if ((++chapter)>8)
			chapter = 0;
		return chapter + 1;
	}
	#region special, FormatLevelName
	/// <summary>
	/// Exams show their 1-based number and the ArchiveInfoData name at examId + 1. Levels show
	/// ChapterId + 1 and position levelId % 6 + 1, so 13 gives position 2.
	/// </summary>
	private string FormatLevelName(int levelId, int str)
	{
		LevelInfo fLevelInfo = LevelInfoManager.GetLevelInfoByLevelId(levelId);
		if (levelId >= Constant.ExamsGIDStart)
		{
			int examId = levelId - Constant.ExamsGIDStart;
			ArchiveInfo fArchiveInfo = ArchiveInfoData.datas[examId + 1];
			return string.Format(i18n.GetString(str),
					examId + 1,
					fArchiveInfo.ArchiveName
				);
		}
		return string.Format(i18n.GetString(str),
					fLevelInfo.ChapterId + 1,
					levelId % 6 + 1
				);
	}
	#endregion
	
	/// <summary>
	/// Returns a car Id, not a GID. A recorded car GID is converted to its Id; without a record,
	/// the level's car limit is used, or for a class limit the first car in that class.
	/// </summary>
	private int FindCarID(int levelId)
	{
		
		LevelInfo levelInfo = LevelInfoManager.GetLevelInfoByLevelId(levelId);
		
		EntityRecord fSelfInfo = levelInfo.GetRecord();

		int? tempCar = fSelfInfo.cid;
		if (tempCar == null)
		{
			if (levelInfo.LimitType.Id == Constant.IDType.Car)
			{
				tempCar = levelInfo.LimitId;
			}
			else
			{
				List<CarInfo> listCar = CarInfoManager.GetCurrentCarClassListInfo(levelInfo.LimitId);
				tempCar = listCar[0].Id;
			}
		}
		else
		{
			tempCar = CarInfoManager.GetCarInfoByGID((int)tempCar).Id;
		}
		return (int)tempCar;			
		
	}
	
	public void OnLevelLeft()
	{
		// Steps back and wraps within the current range; for example, ExamsGIDStart goes to
		// ExamsGIDEnd, and 0 goes to LevelGIDEnd.
		if (localLevelID >= Constant.ExamsGIDStart) {
			if((--localLevelID)<Constant.ExamsGIDStart)
				localLevelID=Constant.ExamsGIDEnd;
		} else {
			if((--localLevelID)<0)
				localLevelID=Constant.LevelGIDEnd;
		}
		InitLevelButtons();
		RequestDatas(null, null);
	}
	
	public void OnLevelTotal()
	{
		// The guards make each switch button request only when the filter mode actually changes.
		if (requestCarGID != null) {
			RequestDatas(null, null, null);
		}
	}
	
	public void OnLevelCar()
	{
		if (requestCarGID == null) {
			RequestDatas(null, null, CarInfoManager.GetCarInfoById(FindCarID(localLevelID)).GID);
		}
	}
	
	public void OnLevelRight()
	{
		if (localLevelID >= Constant.ExamsGIDStart) {
			if ((++localLevelID) > Constant.ExamsGIDEnd)
				localLevelID=Constant.ExamsGIDStart;
		} else {
			if ((++localLevelID) > Constant.LevelGIDEnd)
				localLevelID=0;
		}
		InitLevelButtons();
		RequestDatas(null, null);
	}
	
	public void OnChapterLeft()
	{
		// Jumps to the first level of the previous chapter; for example, localLevelID 10 goes to
		// 0, and 3 wraps to 48.
		int chapter = localLevelID /6;
		if ((--chapter)<0)
			chapter = 8;
		localLevelID = chapter*6;
		InitLevelButtons();
		RequestDatas(null, null);
	}
	
	public void OnChapterRight()
	{
		int chapter = localLevelID /6;
		if ((++chapter)>8)
			chapter = 0;
		localLevelID = chapter*6;
		InitLevelButtons();
		RequestDatas(null, null);
	}
	
	
}
