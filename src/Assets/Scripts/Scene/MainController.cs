/*
 * Drives the main menu scene. Awake binds the menu callbacks on the sibling MainView before that
 * view's Start applies them, or quits if the dead-time check passes. Start registers the
 * controller and runs the sign-in check, which also runs whenever the app regains focus. The
 * static isFirstIn and isShowed flags persist across scene reloads: the first keeps the one-time
 * setup to the first entry, and the second keeps the sign-in dialog from reappearing until it is
 * closed. The gift, remove-ads and free-coin buttons are refreshed through UpdateUIButtons after
 * each purchase or reward.
 */
using UnityEngine;
using System.Text;
  
public class MainController : AbstractController
{
	string sceneNameCurrent;
	bool isDead;
	
	[HideInInspector]
	public MainView mainView;
	
	BigGiftDialogController bigGiftController;
	GiftDialogController giftController;
	
	static bool isFirstIn=true; 
	static bool isShowed;
		
	/// <summary>
	/// Unity runs Awake before any Start, so these delegates are set before MainView.Start passes
	/// them to its buttons; binding them later would leave those buttons with null handlers.
	/// </summary>
	void Awake (){
Debug.Log("!! MainController Awake =========");
		
		this.mainView = this.GetComponent<MainView>();
		this.sceneNameCurrent = Application.loadedLevelName;
		this.isDead = Constant.IsDeadTime();
		
		if(!isDead){
			this.mainView.delAbout = this.ShowAbout;
			this.mainView.delHelp = this.ShowHelp;

			this.mainView.delSetting = this.ShowSetting;
			
			this.mainView.delOffline = this.ShowOfflineMode;

			this.mainView.delQuit = this.Back;
			
			this.mainView.delShowGarage = this.ShowGarage;
			
			this.mainView.delService = this.ShowService;//转到帮助界面
			
			this.mainView.delExam = this.ShowExamMode;
			
			if(PlatformUtil.NeedShowMoreGames()){
				this.mainView.delMoreGame = this.ShowMoreGames;
			}
			
			this.mainView.btnArchive.SetDelegate(ShowArchive);
			this.mainView.btnUserInfo.SetDelegate(ShowAvatar);
			this.mainView.drawerAvatar.btnClose.SetDelegate(HideAvatar);
			this.mainView.drawerAvatar.delupdate = UpdateUserInfo;
			
			this.mainView.delAwardRank = ShowAwardRank;
			
			this.mainView.delOnline = ShowOnline;
			
			this.mainView.delRate = RateGame;
			
			
			UpdateUIButtons();
		}
		else{
			Application.Quit();	
		}
				
		// On the first entry, if the demo level is done, a view car for the current vehicle is
		// created far off-screen at x = -1000000, and an interstitial ad is requested.
		if(isFirstIn){
			if(GameSettings.IsDemoLevelFinished){
				CarInfo heroVehicleinfo = CarInfoManager.GetCurrentCarInfo();
				CarFacotry.CreateViewCar(
					heroVehicleinfo.Alias, 
					new Vector3(-1000000,0,0), 
					Quaternion.identity);
				PlatformUtil.QX_ShowInterstitial("home");
			}
		}
	}
	
	
	
	void Start (){	
Debug.Log("!! MainController Start =====");
		PushView(this);
		UMengConstant.CheckFirstMainView();
		UMengConstant.CheckFirstVisitMainView();
		if(GameSettings.IsDemoLevelFinished){
		    CheckSignin();
		}
		OnlineController.Instance.UpdateAll();
		
	}
	void OnApplicationFocus(bool isFocus){
		CheckSignin();
	}
	
	/// <summary>
	/// A stored date of yesterday gives Days = 1 &gt; 0, so the dialog opens once, provided the
	/// login count is positive. DateTime.Parse throws if SignInDataTime is not a parsable date.
	/// </summary>
	void CheckSignin(){
		 
		if(GameSettings.IsFirstGame > 0) GameSettings.IsFirstGame = -1;
		
		// Clearing the static flag here means background music starts only once per process, even
		// though this runs again on every focus change.
		if(isFirstIn){
			isFirstIn=false;
		    Init();
            
        }
            Debug.Log("get SignInDataTime");
			if(((System.DateTime.Now.Date - System.DateTime.Parse(GameSettings.SignInDataTime)).Days > 0)  && !isShowed  && (GameSettings.LoginDayCount >0)){
			//signin dialog
			SignInController.ShowSignIn(this,BackToMainView);
			
			// Stays true until the dialog's close callback, BackToMainView, clears it, so focus
			// changes do not reopen the dialog.
			isShowed = true;
		}
	}
	
	/// <summary>
	/// Checks run in order: dead time quits, then an open avatar drawer closes, and only otherwise
	/// does the game exit.
	/// </summary>
	public override void Back(GameObject button){
		if(isDead){
			CancelDeadline(button);	
			return;
		}
		
		// The drawer counts as open when its "in" offset equals the anchor's current pixel offset.
		if(mainView.panelAvatar.positionOffSetIn == mainView.drawerAvatar.GetComponent<UIAnchor>().pixelOffset){
			HideAvatar(null);
			return;
		}
		
        ExitGame();
		
	}
	
	
	void Init(){
		AudioUtil.PlayBackgroundMusic();
	}
	
	/// <summary>
	/// Turns the gravity-sensor setting on the first frame the accelerometer reports any nonzero
	/// reading. Once set, the check is skipped.
	/// </summary>
	public override void Update(){
		base.Update();
		if(!GameSettings.GravitySensorEnable)
		{
			Vector3 axiz=new Vector3(0,0,0);			
			if(!axiz.Equals(Input.acceleration))
			{
				GameSettings.GravitySensorEnable=true;
			}
		}
	}
	
	void ExitGame (){
Debug.Log("!! MainController ExitGame =============");

		// Exits through a static Java method that receives the current Unity activity, so this
		// only works on Android.
		var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		var tplatformLayer = new AndroidJavaClass ("org.roid.sharp.ILBridge");
		tplatformLayer.CallStatic("exit", unityPlayer.GetStatic<AndroidJavaObject>("currentActivity"));
		
	}
	
	void ConfirmExit (GameObject button){
		Application.Quit();	
	}
	
	public void ConfirmDeadline (GameObject button){
		ShowAbout(button);
	}
	
	public void CancelDeadline (GameObject button){
		Application.Quit();
	}
	
	public void UpdateUserInfo( GameObject obj){
		mainView.btnUserInfo.SetFGImg("Avatar_"+GameSettings.AvatarIndex);
		mainView.btnUserInfo.SetLabel(GameSettings.HeroName);

	}
	
	/// <summary>
	/// The user-info button toggles the drawer: showing it rebinds the button to HideAvatar, and
	/// hiding rebinds it to ShowAvatar. Opening it also removes any archive dialog.
	/// </summary>
	void ShowAvatar(GameObject btn){	
		UMengConstant.CheckFirstPersonalView();
		HideArchive(null);
		mainView.panelAvatar.In();
		mainView.btnUserInfo.SetDelegate(HideAvatar);
	}
	
	void HideAvatar(GameObject btn){	
		mainView.panelAvatar.Out();
		mainView.btnUserInfo.SetDelegate(ShowAvatar);
	}
	
	void ShowArchive(GameObject btn){
		
		HideAvatar(null);
		UMengConstant.CheckFirstRankView();
		
		ComponentConstant.CreateArchiveDialog(mainView.panelMain, this, HideArchive);
	}
	
	void HideArchive(GameObject btn){
		ComponentConstant.RemoveDialogArchive();
	}
	
	void ShowAbout (GameObject button){		
		AbstractController controller = NewAboutController.Create(BackToMainView);
		PushView(controller);
	}
	
	void ShowService (GameObject button){		
		AbstractController controller = NewHelpController.Create(BackToMainView);
		PushView(controller);
	}
	
	void ShowHelp (GameObject button){	
		UMengConstant.CheckFirstHelpView();
		AbstractController controller = HelpController.Create(BackToMainView);
		PushView(controller);
	}
	
	void ShowSetting (GameObject button){		
		AbstractController controller = NewSettingController.Create(BackToMainView);
	    PushView(controller);
	}
	
	void ShowOfflineMode (GameObject button){
		AudioUtil.PlaySoundEffect(mainView.soundContinue);
		UMengConstant.CheckFirstLevelView();
		UMengConstant.CheckFirstClickLevel();
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
		YAdsController.ShowInsert(2, "地图界面弹出插屏");
		YAdsController.ShowFullVideo(3, "地图界面弹出全屏视频");
		YAdsController.ShowBanner("BOTTOM");
	}
	
	void ShowExamMode (GameObject button){
Debug.Log("!! MainController ShowExamMode ====");
		UMengConstant.CheckFirstExamView();
		AudioUtil.PlaySoundEffect(mainView.soundContinue);
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Exam);
		YAdsController.ShowBanner("BOTTOM");
	}
	
	void ShowGarage (GameObject button){
		UMengConstant.CheckFirstGarageView();
		CarController.entry = 0;
		CarView.entry = 1;
		UMengConstant.CheckFirstClickCar();
		SceneConstant.isAwardRank =false;
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
	}
	
	void ShowMoreGames (GameObject go){
		PlatformUtil.ShowMoreGames();
	}
	
	
	void ShowAwardRank (GameObject button){
		Adjust.OnEvent("manh12");
		AudioUtil.PlaySoundEffect(mainView.soundContinue);
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Award);
	}
	
	/// <summary>
	/// Shop entry 75 is the same entry whose IsGot flag UpdateUIButtons checks, so the gift-got
	/// handler hides the button once the gift is claimed.
	/// </summary>
	void ShowBigGift(GameObject go){
		bigGiftController = ComponentConstant.CreateBigGiftDialog(75, null, this, HideBigGift);
		bigGiftController.SetOnGiftGotHandler(OnBigGiftGot);
	}
	
	void OnBigGiftGot(GameObject go){
	  UpdateUIButtons();	
	} 
	
	/// <summary>
	/// The null check lets the close callback run more than once without error.
	/// </summary>
	void HideBigGift(GameObject go){
		if(bigGiftController != null){
				bigGiftController.Remove();
				bigGiftController = null;
		}
	}
	
	/// <summary>
	/// Uses shop entry 73, which UpdateUIButtons checks for btnGiftFirst.
	/// </summary>
	void ShowGiftFirst(GameObject go){
		giftController = ComponentConstant.CreateGiftDialog(73, null, this, HideGift);
		giftController.SetOnGiftGotHandler(OnGiftGot);
	}
	
	void OnGiftGot(GameObject go){
	  UpdateUIButtons();	
	} 
	
	void HideGift(GameObject go){
		if(giftController != null){
				giftController.Remove();
				giftController = null;
		}
	}
	
	void BackToMainView(GameObject obj){
		isShowed = false;
	}
	
	void RateGame(GameObject go){
		Adjust.OnEvent("f3naec");
		Application.OpenURL("https://play.google.com/store/apps/details?id=YOUR_APP_ID");
		
	}
	
	void ShowOnline(GameObject go){
Debug.Log("!! MainController ShowOnline ====");
		ComponentConstant.CreateDialog(null, this, 
			i18n.GetString(I18nType.MAIN_GET_COINS),
			string.Format(i18n.GetString(I18nType.MAIN_GET_COINS_INFO),300),
			OnVideoConfirm, null); 

	}
	
	/// <summary>
	/// The watched-video count rises only when a video is actually shown. MainView stops offering
	/// the free-coin button once this count reaches 5.
	/// </summary>
	void OnVideoConfirm(GameObject go){
	    if(PlatformUtil.QX_HasVideo()){
			Adjust.OnEvent("hh98pj");
			PlatformUtil.QX_ShowVideo(OnVideoClosed);
			GameSettings.VideoAdsCount ++;
		}
	}
	
	/// <summary>
	/// The 300 coins are granted only when the callback message is exactly "true", and this matches
	/// the amount in the confirm dialog text. The buttons refresh either way, so the video button
	/// can hide itself.
	/// </summary>
	public void OnVideoClosed(string msg){
		Debug.Log("OnVideoClosed:"+msg);
	 	if(msg.Equals("true")){
			ToastWidget.Toast("get 300 coins ");
			GameSettings.AddCountCoin(300);
		}
		UpdateUIButtons();
	}
	
	void UpdateRemoveAds(){
		if(PlatformUtil.DonotShowAds()){
			mainView.btnRemoveAds.gameObject.SetActive(false);
		}else{
		    mainView.btnRemoveAds.SetDelegate(RemoveAdsRequest);
		}
	}
	
	void RemoveAdsRequest(GameObject button){		
		Adjust.OnEvent("iu7fwt");
		ComponentConstant.CreateDialog(null,
			this,
			"Remove Ads",
			" 4.99 $ to Remove Ads AND get 500000 coins",
			OnRemoveAdsClicked, null);
	}

	void OnRemoveAdsClicked(GameObject go){
		Adjust.OnEvent("cg4g8l");
		// Buys shop entry 2, and the buttons refresh on success.
		BuyInfoModel.Buy(ShopInfoData.datas[2].BuyInfo, this, RemoveAdsSuccess, null);
	}		
		
	
	void RemoveAdsSuccess(string msg){
		UpdateUIButtons();
		ToastWidget.Toast(msg);
	}	
	
	/// <summary>
	/// Each gift button gets a click handler while its shop entry is unclaimed and is deactivated
	/// once the entry is claimed.
	/// </summary>
	void UpdateUIButtons(){
		UpdateRemoveAds();
		mainView.UpdateBtnVideo();
		
		ShopInfo data = ShopInfoData.datas[75];
		Debug.Log("gift:"+data.Id+"got:"+data.IsGot);
		if(!data.IsGot){
			mainView.btnSuperGift.SetDelegate(ShowBigGift);
		}else{
			mainView.btnSuperGift.gameObject.SetActive(false);
		}
		
		data = ShopInfoData.datas[73];
		Debug.Log("gift:"+data.Id+"got:"+data.IsGot);
		if(!data.IsGot){
			mainView.btnGiftFirst.SetDelegate(ShowGiftFirst);
		}else{
			mainView.btnGiftFirst.gameObject.SetActive(false);
		}
		
	}
	
	/// <summary>
	/// Does nothing after the demo level is finished. Otherwise it starts level 0 with car 0 and a
	/// racer count equal to the AI count plus one, counting the hero.
	/// </summary>
	public static void StartFisrtLevel(){
		if(GameSettings.IsDemoLevelFinished){
			        
		}else{
			LevelInfo levelInfo=LevelInfoManager.GetLevelInfoByLevelId(0);
			AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(levelInfo.Id);
        	CarInfo info = CarInfoManager.GetCarInfoById(0);
			VehicleInfo heroVehicleinfo = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, info);
			RaceConfig cfg = RaceConfig.GetLevelConfig(levelInfo,heroVehicleinfo);
			RaceGhostManager.StartNornalLevel(cfg, heroVehicleinfo, aiInfos.Length+1, true);
		}
	}
	
}
