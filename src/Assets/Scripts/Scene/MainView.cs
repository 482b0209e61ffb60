/*
 * Holds the main menu's widget references and the callbacks that MainController assigns in Awake.
 * Start copies those callbacks and the localized labels onto the buttons, applies the blacklist,
 * channel and language visibility rules, and then deactivates a fixed set of buttons last. Every
 * frame the free-coin button is re-evaluated, so it can appear or disappear after Start. The same
 * file defines EntityAwardRank, a ranked-match record with an award list, date conversions, table
 * lookups and PlayerPrefs-backed per-match flags and stats, plus a plain EntityAwardRankAIInfo
 * record for an AI opponent.
 */
using System;
using UnityEngine;

public class MainView : AbstractView
{
	public LabelButtonWidget btnAbout;
	public LabelButtonWidget btnHelp;
	public LabelButtonWidget btnQuit;
	public LabelButtonWidget btnSetting;
	
	public LabelButtonWidget btnService;//helps
	public LabelButtonWidget btnGarage;
	public LabelButtonWidget btnExam;
	
	public LabelButtonWidget btnOffline;
	public LabelButtonWidget btnMoreGame;
	
	public NewTitleBarInfoWidget titleBar;
	
	public LabelButtonWidget btnAwardRank;
	public LabelButtonWidget btnArchive;
	public LabelButtonWidget btnUserInfo;
	public LabelButtonWidget btnSuperGift;
	
	public LabelButtonWidget btnGiftFirst;
	public LabelButtonWidget btnOnline;
	public LabelButtonWidget btnRate;
	public LabelButtonWidget btnRemoveAds;
	
	public GameObject panelMain;
	
	public DrawerAnimationWidget panelAvatar;
	public DrawerAvatar drawerAvatar;
	
	/// <summary>
	/// Each delegate is assigned by MainController.Awake and read once in Start. Reassigning one
	/// later has no effect unless SetDelegate is called again.
	/// </summary>
	public UIEventListener.VoidDelegate delAbout;
	public UIEventListener.VoidDelegate delHelp;
	public UIEventListener.VoidDelegate delQuit;
	public UIEventListener.VoidDelegate delSetting;
	
	public UIEventListener.VoidDelegate delOffline;
	
	public UIEventListener.VoidDelegate delShowGarage;
	
	public UIEventListener.VoidDelegate delExam;
	
	public UIEventListener.VoidDelegate delService;
	
	public UIEventListener.VoidDelegate delMoreGame;
	
	public UIEventListener.VoidDelegate delOnline;
	
	public UIEventListener.VoidDelegate delRate;
	
	public UIEventListener.VoidDelegate delAwardRank;

	
	
	public AudioClip soundContinue;
	
	public GameObject logoSmall2;
	public GameObject logoSmall;
	
	
	/// <summary>
	/// Visibility is decided in order, and later SetActive calls override earlier ones. The block
	/// at the end therefore leaves those buttons inactive whatever the blacklist or language
	/// branches set.
	/// </summary>
	void Start(){
		btnOnline.gameObject.SetActive(false);
		
		
		btnAbout.SetDelegate(delAbout);
		btnAbout.SetLabel(I18nType.MAIN_ABOUT);
		
		btnQuit.SetDelegate(delQuit);
		btnQuit.SetLabel(I18nType.COMMON_QUIT);
		
		btnSetting.SetDelegate(delSetting);
		btnSetting.SetLabel(I18nType.MAIN_SETTING);
		
		btnHelp.SetDelegate(delHelp);
		
		btnOffline.SetDelegate(delOffline);
		btnOffline.SetLabel(I18nType.MAIN_LEVEL);
		
		btnExam.SetDelegate(delExam);
		btnExam.SetLabel("考试");
		
		btnRemoveAds.SetLabel("Remove Ads");
		
		btnGarage.SetDelegate(delShowGarage);
		
		btnService.SetDelegate(delService);
		
		// The archive button shows the skill-point total as text and the current achievement's
		// icon.
		btnArchive.SetLabel(ArchiveInfoManager.SkillPoint+"");
		btnArchive.SetFGImg(ArchiveInfoManager.GetCurrentArchivement().Icon);
		
		btnUserInfo.SetLabel(GameSettings.HeroName);
		btnUserInfo.SetFGImg("Avatar_"+GameSettings.AvatarIndex);
		
		if(delMoreGame != null){
		   btnMoreGame.gameObject.SetActive(false);
		}else{
		   btnMoreGame.gameObject.SetActive(false);
		}
		
		btnMoreGame.SetDelegate(delMoreGame);
		

		
		btnRate.SetLabel(I18nType.MAIN_RATE);
		btnRate.SetDelegate(delRate);
		
		
		 if(OnlineSettings.IsBlackUser()){
			btnOnline.gameObject.SetActive(false);
			btnAwardRank.gameObject.SetActive(false);
		 }else{
			btnOnline.SetDelegate(delOnline);
			btnOnline.SetLabel(I18nType.MAIN_GET_COINS);
			btnAwardRank.SetDelegate(delAwardRank);
			btnAwardRank.SetLabel(i18n.GetString(I18nType.MAIN_MATCHES));
		 }
		
		// Hides the second small logo for channel IDs beginning with "103".
		if(Payment.GetWMChannelID().StartsWith("103")){
			logoSmall2.SetActive(false);
		}
		
		if(i18n.CurrentLanguage!=Language.CN){
			logoSmall.SetActive(false);
			logoSmall2.SetActive(false);
			btnService.gameObject.SetActive(false);
			btnAwardRank.gameObject.SetActive(true);
			UpdateBtnVideo();

		}	
		
		btnAbout.gameObject.SetActive(false);
		btnRemoveAds.gameObject.SetActive(false);
		btnService.gameObject.SetActive(false);
		btnAwardRank.gameObject.SetActive(false);
		btnRate.gameObject.SetActive(false);
		
		btnSuperGift.gameObject.SetActive(false);
		btnGiftFirst.gameObject.SetActive(false);
		
		btnGarage.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Polling each frame lets the free-coin button react to video availability and the watch count
	/// without any event.
	/// </summary>
	void Update(){
		UpdateBtnVideo();
	}
	
	
	
	/// <summary>
	/// Returns true only while a video is available and fewer than 5 videos have been counted. At a
	/// count of 5 this returns false, so the button hides.
	/// </summary>
	public static bool ShouldShowFreeCoins()
	{

		return PlatformUtil.QX_HasVideo() && GameSettings.VideoAdsCount < 5;
	}
	public static bool ShouldShowFreeN2O()
	{
		return PlatformUtil.QX_HasVideo();
	}
	
	/// <summary>
	/// The analytics event fires only on the change from hidden to shown, not on every frame that
	/// the button stays visible.
	/// </summary>
	public void UpdateBtnVideo()
	{
		if(ShouldShowFreeCoins())
		{
			if(!btnOnline.gameObject.activeSelf)
			    Adjust.OnEvent("16etht");
			btnOnline.gameObject.SetActive(true);
			btnOnline.SetDelegate(delOnline);
		}
		else
		{
			btnOnline.gameObject.SetActive(false);
		}

	}
	
	
	
	/// <summary>
	/// MusicSwitch 0 stops the tagged background source and 1 starts it. Any other value, or a
	/// missing tagged object, leaves playback unchanged.
	/// </summary>
	public void PlayBackgroundMusic(){

		GameObject sound = GameObject.FindGameObjectWithTag("SoundBackground");
		if(null!=sound){
			int state =GameSettings.MusicSwitch;
			if(state==0){
				if(sound.audio.isPlaying){
					sound.audio.Stop();
				}
			}else if(state==1){
				if(!sound.audio.isPlaying){
					sound.audio.Play();
				}
			}
		}
	}
	
}

/// <summary>
/// Describes one ranked match. Most fields are nullable ints or longs, so unset values stay null.
/// Comparisons such as costType == 0 are false for null, and != 0 is true for null.
/// </summary>
public class EntityAwardRank
{
    public int? matchId{get;set;}
    public string name{get;set;}
    public long? begin{get;set;}//排行赛开始时间 时间戳（毫秒）
    public long? end{get;set;}//排行赛结束时间
	public int? costType{get;set;}//报名时收取费用的类型	1铜钱，2钻石
    public int? costValue{get;set;}
    public int? skillPoint{get;set;}//报名所需技能积分
	public int? trackId{get;set;}//赛道信息
    public int? trackLap{get;set;}//赛道信息
    public int? trackDir{get;set;}//赛道信息
    public int? carLimitType{get;set;}
    public int? carLimitValue{get;set;}
    public System.Collections.Generic.List<EntityAwardRankResult> awardList;//我的排名／奖励信息
    public int? state{get;set;}
	/**
	 * 排行赛状态：
	 * MATCH_STATE_UNBEGIN-赛事尚未开始
	 * MATCH_STATE_ING-赛事正在进行中
	 * MATCH_STATE_REVIEW-赛事完毕，等待公布获奖情况
	 * MATCH_STATE_AWARD-赛事完毕，等待发放奖励
	 *MATCH_STATE_OVER -赛事已经结束（可以给她一个时间，比如一周后或数月后等，描述为过去式，告诉玩家不者比赛已过）
	 */
	public enum ChallengeState{MATCH_STATE_UNBEGIN,MATCH_STATE_ING,MATCH_STATE_REVIEW,MATCH_STATE_AWARD, MATCH_STATE_OVER}
	
	/// <summary>
	/// A null list counts as 0 results, and the loops below use this count as their bound.
	/// </summary>
	public int GetEntityAwardRankResultNum(){
		return this.awardList!=null?this.awardList .Count:0;
	}
	
	/// <summary>
	/// A swap happens only when the entry at i is the user's, because both branches of the
	/// condition require it. The user's entry moves one step per j, so [U, A, B] ends as [A, B, U]
	/// and the other entries keep their order.
	/// </summary>
	public void	SortAwardList()
	{
		for(int i=0;i<GetEntityAwardRankResultNum();i++)
		{
			for(int j=i;j<GetEntityAwardRankResultNum();j++)
			{
				//在排名排名与玩家交换时把换别人前面
				if((awardList[i].matchNo>awardList[j].matchNo&&awardList[j].matchNo!=0&&awardList[j].isUser!=null&&awardList[j].isUser==true&&awardList[i].isUser!=null&&awardList[i].isUser==true)||(awardList[i].isUser!=null&&awardList[i].isUser==true))
				{
					EntityAwardRankResult tmpResult=awardList[i];
					awardList[i]=awardList[j];
					awardList[j]=tmpResult;
				}
			}
		}
	}
	
	public enum InterfaceEnum {writeAwardInfo,writeRecode,writeCarGid,writeN20Count,writeCrashCount};
	
	/// <summary>
	/// Returns null instead of throwing for a null list or an out-of-range index.
	/// </summary>
	public EntityAwardRankResult GetEntityAwardRankResult(int index){
		return (awardList != null && index >= 0 && awardList.Count> index) ? awardList[index] : null;
	}
	
	
	/// <summary>
	/// Converts milliseconds since the Unix epoch and adds a fixed 8-hour offset. For example,
	/// begin = 0 gives 08:00 on the epoch day. Throws if begin is null.
	/// </summary>
	public DateTime GetMatchBegin ()
	{
      DateTime start = new DateTime(1970, 1, 1);
      TimeSpan ts=(TimeSpan.FromMilliseconds((double) this.begin.Value)+TimeSpan.FromHours(8));
      DateTime end=start+ts;
      return end;
    }

    public DateTime GetMatchEnd()
    {
      DateTime start = new DateTime(1970, 1, 1);
      TimeSpan ts = (TimeSpan.FromMilliseconds((double) this.end.Value)+TimeSpan.FromHours(8));
      DateTime end = start + ts;
      return end;
    }
	public string GetRoadName(){
		TrackInfo trackInfo = GetTrackInfo();
		if(trackInfo != null){
			return  trackInfo.TrackName;
		}
		return string.Empty;
	}
	public string GetRoadImageName(){
		TrackInfo trackInfo = GetTrackInfo();
		if(trackInfo != null){
			return  trackInfo.TrackPic;
		}
		return string.Empty;
	}
	
	/// <summary>
	/// Linear search of the track table by GID. Returns null when nothing matches, and the two name
	/// getters above then return an empty string.
	/// </summary>
	public TrackInfo GetTrackInfo(){
		for(int i=0;i<TrackInfoData.datas.Length;i++)
		{
			TrackInfo trackInfo = TrackInfoData.datas[i];
			if(trackInfo != null && trackInfo.GID == this.trackId){
				 return trackInfo;
			}
			
		}
		return null;
		
	}
	
	/// <summary>
	/// The key is the match ID, a space and the enum name, for example "12 writeAwardInfo". A null
	/// matchId adds an empty string to the key. A missing key reads as 65535, so both missing and
	/// stored 0 give false.
	/// </summary>
	public bool GetPrefabValue(InterfaceEnum index)
	{
		int intValue=PlayerPrefs.GetInt(matchId+" "+index,65535);
		if(intValue==65535||intValue==0)
		{
			return false;
		}
		else
		{
			return true;
		}
	}
	
	/// <summary>
	/// Before storing the value, this grants the user entry's reward whenever its type is 4, for
	/// any index argument. GID 40001 adds coins, 40004 adds N2O, 40053 unlocks paints, and
	/// 30001–30016 unlock the matching car. Throws on a null list.
	/// </summary>
	public void SetPrefabValue(InterfaceEnum index,int value)
	{
		for (int i = 0; i < awardList.Count; i++)
		{
			if(awardList[i].isUser!=null&&awardList[i].isUser==true)
			{
				Debug.Log("awardList[i].awardType="+awardList[i].awardType+",awardList[i].awardGid = "+awardList[i].awardGid+", awardList[i].awardNum="+awardList[i].awardNum);
				if(awardList[i].awardType==4)
				{
				   if(awardList[i].awardGid==40001)
				   {
					   GameSettings.AddCountCoin(awardList[i].awardNum.Value);
						ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"),string.Format(i18n.GetString(I18nType.MYPAINT_GET_COINS),awardList[i].awardNum));
				   }
				   else if(awardList[i].awardGid==40004)
				   {
					   GameSettings.AddCountN2O(awardList[i].awardNum.Value);
						ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"),string.Format(i18n.GetString(I18nType.MYPAINT_GET_N2O),awardList[i].awardNum));
				   }else if(awardList[i].awardGid==40053)
				   {
					   PaintInfoManager.UnlockAllImmediately(i18n.GetString(I18nType.PAINT_7));
				   }
				   else if((awardList[i].awardGid >= 30001 && awardList[i].awardGid <= 30016) )
				   {
					   CarInfo carInfo = CarInfoManager.GetCarInfoByGID(awardList[i].awardGid.Value);
					   carInfo.UnlockCarImmediately(string.Format(i18n.GetString(I18nType.MYPAINT_GET_CAR),carInfo.CarName));
				   }
				}
			}
		}
		PlayerPrefs.SetInt(matchId+" "+index,value);
	}
	
	/// <summary>
	/// These static helpers use the same key scheme as above. Defaults are -1 for record and car
	/// GID, and 0 for N2O and crash counts.
	/// </summary>
	public static void SetUserRecode(int mid, float value)
	{
		PlayerPrefs.SetFloat(mid+" "+InterfaceEnum.writeRecode,value);
	}
	
	public static float GetUserRecode(int mid)
	{
		return PlayerPrefs.GetFloat(mid+" "+InterfaceEnum.writeRecode,-1);
	}
	
	public static void SetUserCarGid(int mid, int gid)
	{
		PlayerPrefs.SetInt(mid+" "+InterfaceEnum.writeCarGid,gid);
	}
	
	public static int GetUserCarGid(int mid)
	{
		return PlayerPrefs.GetInt(mid+" "+InterfaceEnum.writeCarGid,-1);
	}
	
	public static void SetUserN2oCount(int mid, int count)
	{
		PlayerPrefs.SetInt(mid+" "+InterfaceEnum.writeN20Count,count);
	}
	
	public static int GetUserN2oCount(int mid)
	{
		return PlayerPrefs.GetInt(mid+" "+InterfaceEnum.writeN20Count,0);
	}
	
	public static void SetUserCrashCount(int mid, int count)
	{
		PlayerPrefs.SetInt(mid+" "+InterfaceEnum.writeCrashCount,count);
	}
	
	public static int GetUserCrashCount(int mid)
	{
		return PlayerPrefs.GetInt(mid+" "+InterfaceEnum.writeCrashCount,0);
	}
	
	/// <summary>
	/// Only the first user entry is checked. A null awardType counts as having an award, because
	/// null != 0 is true.
	/// </summary>
	public bool isUserHasAward(){
		for (int i = 0; i < awardList.Count; i++) {
			if (awardList[i] !=null && awardList[i].isUser!=null	&& awardList[i].isUser == true) {
				return (awardList[i].awardType != 0);
			}
		}
		return false;
	}
	
	/// <summary>
	/// Free when the current achievement ID reaches the required skill points, or when either cost
	/// field equals 0. Null cost fields never count as 0.
	/// </summary>
	public bool isMatchFree(){
		if (skillPoint != null && ArchiveInfoManager.GetCurrentArchivement().Id >= skillPoint.Value ) {
			return true;
		}
		if (costType == 0 || costValue == 0) {
				return true;
		}
		return false;
	}
	
	/// <summary>
	/// Reads the award of the first entry and throws if the list is null or empty.
	/// </summary>
	public string GetHightestAward() {
		return awardList[0].award;
	}
	
	/// <summary>
	/// Copies the entries into the existing list object, so holders of that list see the new
	/// contents.
	/// </summary>
	public void RefershAwardList(System.Collections.Generic.List<EntityAwardRankResult> al){
		awardList.Clear();
		for (int i = 0; i < al.Count; i++) {
			awardList.Add(al[i]);
		}
	}
	
	/// <summary>
	/// Maps the limit GID to its table ID, with 0 when no row matches. GetLimitClassId does the
	/// same for the class value.
	/// </summary>
	public int GetLimitTypeId(){
		for(int i = 0 ; i < LimitInfoData.datas.Length ; i ++){
			if(LimitInfoData.datas[i].GID == this.carLimitType){
		 		return LimitInfoData.datas[i].Id;
			}
		}
		return 0;
	}
	public int GetLimitClassId(){
		for(int i = 0 ; i < ClassInfoData.datas.Length ; i ++){
			if (ClassInfoData.datas[i].GID == this.carLimitValue)
			{
				return ClassInfoData.datas[i].Id;
			}
		}
		return 0;
	}
}

/// <summary>
/// A plain data record for one AI opponent, whose car is identified by GID.
/// </summary>
public class EntityAwardRankAIInfo
{
    public string aiName{get;set;}
    public int? aiIcon{get;set;}
    public int? carId{get;set;}//gid
    public int? carLevel{get;set;}
    public int? carPaint{get;set;}
    public int? n2oCount{get;set;}
    public int? crashCount{get;set;}
    public int? skillPoint{get;set;}
}
