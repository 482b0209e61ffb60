/*
 * Shows the result of a finished race. Create instantiates the result prefab, whose Awake wires
 * the view's buttons to this controller, and then calls Init with the racers. Init finds the hero,
 * and AnalyzeResult decides win, stars and records, sends analytics events, fills the view and
 * plays sounds; Start then pushes this controller as a view. The button handlers move to other
 * scenes, restart the race (buying a ticket first for chapter 9 levels), open the online view or
 * play a rewarded video.
 */
using System;
using UnityEngine;
using static Constant;

public class NewResultController : AbstractController
{	
	private NewResultView resultView;
	
	private RaceRegister[] registers;
	
	/// <summary>
	/// The racer whose vehicle has isHero set; every result decision in AnalyzeResult reads its
	/// standing, time and counters.
	/// </summary>
	private RaceRegister hero;
	
	private bool isPass;
	
	private int medalCount;
	
	private CarInfo carInfo;

	/// <summary>
	/// Set by AnalyzeResult and read later by OnVideoClosed to choose the reward.
	/// </summary>
	private bool isWinner;

	private UIEventListener.VoidDelegate delBack;

	public AudioClip resultAudio;
	public AudioClip winAudio;
	public AudioClip loseAudio;
	public AudioClip starAudio;
	
	/// <summary>
	/// Awake runs inside Instantiate for an active prefab, so resultView and these delegates are
	/// set before Create calls Init.
	/// </summary>
	private void Awake()
	{
		gameObject.name = "UI Root (2D)";
		resultView = GetComponent<NewResultView>();
		resultView.delBackToCarView = new UIEventListener.VoidDelegate(BackToCarView);
		resultView.delRetry = new UIEventListener.VoidDelegate(Retry);
		resultView.delContinue = new UIEventListener.VoidDelegate(Continue);
		resultView.delReturnToLevel = new UIEventListener.VoidDelegate(ReturnToLevel);
		resultView.delViewOnline = new UIEventListener.VoidDelegate(ShowOnlineView);
		resultView.delVideo=new UIEventListener.VoidDelegate(ShowVideoAds);

	
	}

	void Start()
	{
		PushView(this);
		
	}
	
	public override void Update ()
	{
		base.Update();
	}
	
	private void BackToCarView(GameObject button)
	{
		CarController.entry = 3;
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
	}
	
	/// <summary>
	/// The first completion of the demo level marks it finished and reloads MainScene. After that,
	/// chapter 9 goes back to the Exam scene and other chapters go to level selection.
	/// </summary>
	private void Continue( GameObject button)
	{
		Debug.Log("GameSettings.IsDemoLevelFinished" + GameSettings.IsDemoLevelFinished);
		if (!GameSettings.IsDemoLevelFinished)
		{
			GameSettings.IsDemoLevelFinished = true;
			Application.LoadLevel("MainScene");
			return;
		}
        int gid = LevelInfoManager.GetSelectedLevelInfo().ChapterId;
        
        if(gid == 9)
        {
        	SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Exam);
        }
        else
        {
			ReturnToLevel(null);
        }
	}
	
	private void ReturnToLevel(GameObject btn)
	{
		SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
	}
	
	/// <summary>
	/// Removes and destroys the result screen, consumes a ticket through BuyExam for chapter 9
	/// levels, then restarts the race; Unity destroys the object at frame end, so the lines after
	/// Destroy still run.
	/// </summary>
	private void RetrySuccess(string msg)
	{
		Remove();
		Destroy(this.gameObject);
        if(LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
        {
        	LevelInfoManager.BuyExam(LevelInfoManager.GetSelectedLevelInfo().Id);
        }
		RaceManager.instance.raceUI.RestartRace();
	}
	
	/// <summary>
	/// A chapter 9 retry must buy the level's ticket first. RetrySuccess runs only on success, and
	/// no fail callback is given, so a failed or cancelled purchase leaves this screen as it is.
	/// </summary>
	private void Retry( GameObject button)
	{
		if(LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
		{
			BuyInfoModel.Buy(
				LevelInfoManager.GetSelectedLevelInfo().TicketInfo.BuyInfo,
				this, new Constant.VoidStringDelegate(RetrySuccess), null, false);
			
		}
		else
		{
			RetrySuccess(null);
		}
	}
	
	/// <summary>
	/// If the next id is the first level of the exam chapter, this returns to level selection
	/// instead of starting it. Otherwise it selects the next level and starts it with the hero's
	/// current car, passing the AI count plus one as the racer count.
	/// </summary>
	private void NextLevel( GameObject btn)
	{
		Debug.Log("!! NewResultController NextLevel ====="+btn.name);	
		if(LevelInfoManager.GetSelectedLevelInfo().Id + 1 == LevelInfoManager.GetExamChapter().LevelInfos[0].Id)
		{
			SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Level);
			return;
		}
		LevelInfoManager.SetSelectedLevelInfo(LevelInfoManager.GetSelectedLevelInfo().Id + 1);
		LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        VehicleInfo hero = new VehicleInfo(true, GameSettings.HeroName, GameSettings.HeroHead, 
            CarInfoManager.GetCurrentCarInfo());
		AIInfo[] aiInfos = AIInfoManager.GetAIInfosByLevelId(level.Id);
		
		RaceGhostManager.StartNornalLevel(RaceConfig.GetLevelConfig(level,hero), hero,  aiInfos.Length + 1, true);	
	}
	
	private void Init(RaceRegister[] registers)
	{
		Debug.Log("!! NewResultController Init ============");
		this.registers = registers;
		// If several racers have isHero set, the last one is kept.
		for(int i = 0; i < this.registers.Length; ++ i)
		{
			RaceRegister register = registers[i];
			if(register.vehicle.isHero)
			{
				this.hero = register;
				this.carInfo = register.vehicle.carInfo;
			}
		}
		AnalyzeResult();
	}
	
	protected void PlayStarSound()
	{
		NGUITools.PlaySound(starAudio, NGUITools.soundVolume);
	}

    /// <summary>
    /// Sends each FPS report once per PlayerPrefs flag: FPSR once for each level GID in chapters 0
    /// and 9, and FPSC once overall. The flag is written before the event, so later result screens
    /// skip it.
    /// </summary>
    private void UpdateResultUMeng()
    {
        LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
        if(level.ChapterId == 9 || level.ChapterId == 0)
        {
        	string key = "FPSR" + level.GID;
        	if(PlayerPrefs.GetInt(key, 0) == 0)
        	{
        		PlayerPrefs.SetInt(key, 1);
				UMengConstant.OnEvent("FPSR", string.Format("{0}_FPS_{1}_{2}", level.GID, 
				UMengConstant.FormatFPS(FPSCounter2.minimumFPS, FPSCounter2.averageFPS), 
					QualityManager.GetQualityLevel()));
        	}
        }
        
        if(PlayerPrefs.GetInt("FPSC", 0) == 0)
        {
        	PlayerPrefs.SetInt("FPSC", 1);
			UMengConstant.OnEvent("FPSC", string.Format("FPS_{0}_{1}_{2}", 
			UMengConstant.FormatFPS(QualityManager.minimumFPS, QualityManager.averageFPS), 
			UMengConstant.FormatFPS(FPSCounter2.minimumFPS, FPSCounter2.averageFPS), 
			QualityManager.GetQualityLevel()));
        }
    }
    
    
    /// <summary>
    /// Needs hero to be set, so it runs only from Init.
    /// </summary>
    private void AnalyzeResult()
	{
		Debug.Log("!! NewResultController AnalyzeResult ========");
        UpdateResultUMeng();
		LevelInfo level = LevelInfoManager.GetSelectedLevelInfo();
		Adjust.EndLevel(level.Id);
		if(level.ChapterId != 9 && level.Id == 0)
		{
			Adjust.OnEvent("<ADJUST_FIRST_LEVEL_EVENT_TOKEN>");
		}
		
		// The N2O count is capped at 10 and padded to two digits. For example, GID 12 with 7 fires
		// sends 12_N2_07, and with 15 fires 12_N2_10; the crash count below is formatted the same
		// way.
		if(hero.TotalN2OFireCount > 10)
		{
			UMengConstant.OnEvent("Tool", string.Format("{0}_N2_{1}", level.GID, "10"));
		}
		else
		{
			UMengConstant.OnEvent("Tool", string.Format("{0}_N2_{1}", level.GID, string.Format("{0:D2}", 
				hero.TotalN2OFireCount)));
		}
		
		if(hero.TotalCrashRoadCount > 10)
		{
			UMengConstant.OnEvent("Crash", string.Format("{0}_Crash_{1}", level.GID, "10"));
		}
		else
		{
			UMengConstant.OnEvent("Crash", string.Format("{0}_Crash_{1}", level.GID, 
				string.Format("{0:D2}",hero.TotalCrashRoadCount)));
		}
		
		
		// Only ControlWay and DriveView values 0 and 1 send an event; other values send none.
		if(GameSettings.ControlWay == 0)
		{
			UMengConstant.OnEvent("Drive", string.Format("{0}_GS", level.GID));
		}
		else if (GameSettings.ControlWay == 1)
		{
			UMengConstant.OnEvent("Drive", string.Format("{0}_TS", level.GID));
		}
		
		if(GameSettings.DriveView == 0)
		{
			UMengConstant.OnEvent("Drive", string.Format("{0}_Near", level.GID));
		}
		else if (GameSettings.DriveView == 1)
		{
			UMengConstant.OnEvent("Drive", string.Format("{0}_Far", level.GID));
		}

		// For a normal result, MaxRaceLevelPassed and UseExam are updated whether or not the
		// player won.
		if(!SceneConstant.isAwardRank)
		{
			GameSettings.MaxRaceLevelPassed = level.GID;
			LevelInfoManager.UseExam(level.Id);
			NGUITools.PlaySound(resultAudio, NGUITools.soundVolume);
			isWinner = false;
			bool isFirstWin = false;
			int stars = 0;
			// standing is zero-based. Race type 0 wins in the top three with 3, 2 or 1 stars. Type
			// 1 wins by finishing, with stars from the time limits: limits of 60 and 75 and a time
			// of 70 give 2 stars. Type 2 needs a finish in the top two for 3 or 2 stars. Chapter 9
			// levels get no stars; isFirstWin is set only when UnlockStars is still 0.
			switch(level.RaceType.Id)
			{
				case 0 :
						if(hero.standing < 3)
						{
							isWinner = true;
							if(level.ChapterId != 9)
							{
								stars = 3 - hero.standing;
								if(level.UnlockStars == 0)
								{
									isFirstWin = true;
								}
							}
						}
						break;
				case 1 :
						if(hero.finishedStatus == 0)
						{
							isWinner = true;
							if(level.ChapterId != 9)
							{
								if(hero.totalTime < level.TimeLimitPassStandard[0])
								{
									stars = 3;
								}
								else if(hero.totalTime < level.TimeLimitPassStandard[1])
								{
									stars = 2;
								}
								else
								{
									stars = 1;
								}
								if(level.UnlockStars == 0)
								{
									isFirstWin = true;
								}
							}
						}
						break;
				case 2 :
						if(hero.finishedStatus == 0 && hero.standing < 2)
						{
							isWinner = true;
							if(level.ChapterId != 9)
							{
								stars = 3 - hero.standing;
								if(level.UnlockStars == 0)
								{
									isFirstWin = true;
								}
							}
						}
						break; 
			}
			// Chapter 9 counts as a win only in first place, whatever the race type decided.
			if(level.ChapterId == 9)
			{
				if(hero.standing != 0)
				{
					isWinner = false;
				}
			}
			else if(level.Id == 4 && GameSettings.IsRated != 1)
			{

				Debug.Log("!! ---8988787 rate");
			}

			float recordTime = level.RecordTime;
			if(isWinner)
			{
				// A record is saved when none exists yet (0 or less) or when the hero was faster.
				if (recordTime <= 0 || hero.totalTime < recordTime)
				{
					level.SaveRecord(hero);
				}
			}
			
			// The view gets a one-based place.
			resultView.UpdateResult(isWinner, hero.standing + 1, hero, registers, isFirstWin, stars);
			
			if (isWinner)
			{
                if(level.ChapterId == 9)
                {
                	ViewOnline.CurrentExam = level.Id;
                }
                else
                {
                	ViewOnline.CurrentLevel = level.Id;
                }
                NGUITools.PlaySound(winAudio, NGUITools.soundVolume);
                OnlineController.Instance.UpdateAll();
			}
			else
			{
				NGUITools.PlaySound(loseAudio, NGUITools.soundVolume);
			}
		}
		else 
		{
			// Award-rank results ignore placing: the hero wins by setting a first record or
			// beating the stored one, and gets no stars.
			isWinner = false;
			float recordTime = level.RecordTime;
			if(recordTime <= 0 || hero.totalTime < recordTime)
			{
				isWinner = true;
			}
			if (isWinner) {
				NGUITools.PlaySound(winAudio, NGUITools.soundVolume);
			} else {
				NGUITools.PlaySound(loseAudio, NGUITools.soundVolume);
			}
			resultView.UpdateResult(isWinner, hero.standing + 1, hero, registers, false, 0);
		}
		if(isWinner)
		{
			// After every result an interstitial is requested, tagged success or fail.
			PlatformUtil.QX_ShowInterstitial("success");
		}
		else
		{
			PlatformUtil.QX_ShowInterstitial("fail");
		}
	}
	
	/// <summary>
	/// Opens the store page, marks the game as rated and grants 10000 coins and 10 nitros with a
	/// toast.
	/// </summary>
	private void RateGame(GameObject go)
	{	
		Debug.Log("!! NewResultController RateGame ======");
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.racinggame");
		Adjust.OnEvent("<ADJUST_RATE_EVENT_TOKEN>");
		GameSettings.IsRated = 1;
		ToastWidget.Toast(resultView.parentPan, "add 10000 coins and 10 nitros");
		GameSettings.AddCountCoin(10000);
		GameSettings.AddCountN2O(10);
	}
	
	/// <summary>
	/// Chapter 9 opens the Exam tab with the selected level as the exam id. Other chapters open the
	/// Level tab with it as the level id, keeping the stored id for the other tab.
	/// </summary>
	private void ShowOnlineView(GameObject go)
	{
		Debug.Log("!! NewResultController ShowOnlineView ====");
		
		if(LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
		{
			ViewOnline.Show(null, resultView.parentPan, ViewOnline.TabEnum.Exam, ViewOnline.CurrentLevel, LevelInfoManager.GetSelectedLevelInfo().Id);
		}
		else
		{
			ViewOnline.Show(null, resultView.parentPan, ViewOnline.TabEnum.Level, LevelInfoManager.GetSelectedLevelInfo().Id, ViewOnline.CurrentExam);
		}
	}

	/// <summary>
	/// Forwards the back button to delBack when one is set; otherwise it does nothing.
	/// </summary>
	public override void Back (GameObject button)
	{
		if (delBack != null)
		{
			delBack(button);
		}
	}
	
	/// <summary>
	/// Init is called right after Instantiate, so the result is analysed before Start pushes the
	/// view.
	/// </summary>
	public static AbstractController Create(RaceRegister[] registers)
	{
		GameObject obj = (GameObject)Instantiate(Resources.Load("Prefab/View/NewViewResult"));
		obj.GetComponent<NewResultController>().Init(registers);
        return obj.GetComponent<NewResultController>();
	}
    /// <summary>
    /// Nothing happens when no video is available.
    /// </summary>
    public void ShowVideoAds(GameObject button)
    {
            if(PlatformUtil.QX_HasVideo()){
                Adjust.OnEvent("<ADJUST_VIDEO_EVENT_TOKEN>");
                PlatformUtil.QX_ShowVideo(OnVideoClosed);
            }
    }
    /// <summary>
    /// A message of true earns a reward: 200 coins after a win or 3 nitros after a loss. The video
    /// button is hidden whatever the message.
    /// </summary>
    public void OnVideoClosed(string msg)
    {
        if(msg.Equals("true")){

            if(isWinner){

                ToastWidget.Toast(resultView.parentPan, "get 200 coins ");
            GameSettings.AddCountCoin(200);
            }
            else{
                  ToastWidget.Toast(resultView.parentPan, "get 3 N2Os ");
                GameSettings.AddCountN2O(3);
            }

        }

        resultView.ShowVideoButton(false,string.Empty,string.Empty);
    }
    
    
    
	/// <summary>
	/// Logs every descendant of parent depth-first, each with its parent's name.
	/// </summary>
	private void OnShowChild(Transform parent)
	{
		for(int i = 0; i < parent.childCount; ++ i)
		{
			Debug.Log("父对象的名字是"+parent.name+"子对象的名字是"+parent.GetChild(i).name);
			this.OnShowChild(parent.GetChild(i));
		}
	}
	
	/// <summary>
	/// Logs each active UILabel in the hierarchy with its parent's name, its own name and its text.
	/// </summary>
	private void OnShowText(Transform transform)
	{
		UILabel[] lables = transform.GetComponentsInChildren<UILabel>();
		for(int k =0;k<lables.Length;k++)
		{
			Debug.Log("字体父对象的名字是："+lables[k].transform.parent.name+"字体的名字是："+lables[k].transform.name+"字体是"+lables[k].text);
		}
	}
}
