/*
 * Drives one race from scene setup to finish. The static StartLevel stores the level config, hero
 * vehicle and grid slot before the road scene loads. RaceResource then calls Setup, which builds
 * the cars, camera, UI and point managers and moves into Idle. From then on, Update hands each
 * frame to the status item for the current RaceStatus, and SwitchStatus runs the Leave and Enter
 * calls on those items. The static playerCount is shared by every loop over cars: it drops when
 * racers are kicked out of a race of type 2, and RestartGame restores it.
 */
using UnityEngine;
using System;


public class RaceManager : MonoBehaviour
{
    /// <summary>
    /// Also sets the length of statusItems, so every RaceStatus used as an index there must be
    /// below this value.
    /// </summary>
    private const int SPAWN_ROW_SPACE = 10;
    /// <summary>
    /// Resume reads this to pick where to return after a pause.
    /// </summary>
    private RaceStatus prevStatus = RaceStatus.Invalid;     // 上一状态
    public RaceStatus status = RaceStatus.Invalid;  // 当前状态
    private const float STANDING_UPDATE_INTERVAL = 0.3f;
    /// <summary>
    /// Starts above STANDING_UPDATE_INTERVAL, so the first UpdateStandings call recomputes the
    /// order even when force is false.
    /// </summary>
    private float updateInterval = 2f;

    private const string MSG_PAUSE = "OnPauseGame";
    private const string MSG_RESUME = "OnResumeGame";
    public static RaceManager instance;

    // 公共
    public static RaceConfig levelConfig;
    public static VehicleInfo heroVehicle;
    /// <summary>
    /// The hero's slot on the starting grid, clamped by StartLevel to the range 0 through the AI
    /// count.
    /// </summary>
    public static int heroPosition;

    // Prefabs
    public GameObject hSkidMarks;
    public GameObject crashEmitter;
    public GameObject nitroParticle;
    public GameObject tireParticle;
    public GameObject shiftFire;
    public GameObject particleEatNitro; // 吃到氮气的特效
    public Material roadDirMaterital;
    public GameObject racerCard;
    public GameObject prefabCheckPointsManager;
    public GameObject prefabCoinPointsManager;
    public GameObject prefabNitroPointsManager;
    public GameObject prefabRaceUI;
	public Mesh[] meshPositions;
    
    [HideInInspector] 
    public StrategyManager strategyMgr; // 策略管理
    public RaceResource res;
    [HideInInspector]
    public WMRaceWay raceway;
    [HideInInspector]
    public CarCamera carCamera;
    [HideInInspector]
    public SoundController sound;
    [HideInInspector]
    
    public RaceUI_NGUI raceUI;
    public LapFont lapFont;
    [HideInInspector]
    public WMCar[] cars;
    [HideInInspector]
    public RaceRegister[] registers;
    [HideInInspector]
    public WMCar racer;
    protected static bool isNormal;
    protected static bool afterGame;
    /// <summary>
    /// Holds one handler per RaceStatus, indexed by the enum's integer value, and is filled by
    /// SetupStatusItems.
    /// </summary>
    private RaceStatusItem[] statusItems; // 各个状态处理过程

    /// <summary>
    /// Shared static count of cars still racing; loops stop at this value, so kicked-out cars at
    /// the end of cars are skipped.
    /// </summary>
    protected static int playerCount; // 比赛人数

    public static bool IsNormal
    {
        get { return RaceManager.isNormal; }
        set { RaceManager.isNormal = value; }
    }

    public static bool AfterGame
    {
        get { return RaceManager.afterGame; }
        set { RaceManager.afterGame = value; }
    }

    private string awardCarName;
    private WMCar awardCar;
    
    private void SetupStatusItems()
    {
        // Each item gets this manager and the status it is set up to lead to; slots for values
        // without an item stay null.
        statusItems = new RaceStatusItem[RaceManager.SPAWN_ROW_SPACE];
        statusItems[(int)RaceStatus.Idle] = new RaceStatusPreview(this, RaceStatus.Ready);
        statusItems[(int)RaceStatus.Ready] = new RaceStatusCountDown(this, RaceStatus.Racing);
        statusItems[(int)RaceStatus.Racing] = new RaceStatusRacing(this, RaceStatus.Paused);
        statusItems[(int)RaceStatus.Paused] = new RaceStatusPaused(this, RaceStatus.Resume);
        statusItems[(int)RaceStatus.Resume] = new RaceStatusResume(this, RaceStatus.Stoped);
        statusItems[(int)RaceStatus.Stoped] = new RaceStatusStoped(this, RaceStatus.Idle);
        statusItems[(int)RaceStatus.WaitPB] = (new RaceStatusWaitPB(this, RaceStatus.Racing));
        statusItems[(int)RaceStatus.StopPB] = (new RaceStatusStopPB(this, RaceStatus.Idle));
        statusItems[(int)RaceStatus.ARPaused] = new RaceStatusARPaused(this, RaceStatus.Resume);
        statusItems[(int)RaceStatus.StopPBAfterGame] = (new RaceStatusStopPBAfterGame(this, RaceStatus.Idle));
    }

    /// <summary>
    /// 初始化比赛：入口
    /// </summary>
    virtual protected void Awake()
    {
        GC.Collect();
        instance = this;
        UMengConstant.CheckFirstClickStartRace();

        // Caps rendering at 50 frames per second.
        UnityEngine.Application.targetFrameRate = 50; // 帧率

        LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
        Adjust.StartLevel(levelInfo.Id);
        if (levelInfo.ChapterId != 9 && levelInfo.Id == 0)
            Adjust.OnEvent("c60alm");
    }

    private void UpdateQuality()
    {
        // On the fastest quality, the lightmaps are dropped only if this road allows it, and white
        // ambient light stands in for them. The physics step is lengthened to 0.018 s, about 56
        // steps per second, where other qualities use 0.01 s, or 100 steps.
        if (QualityManager.IsFastest())
        {
            if (res.couldRemoveLightmaps)
            {
                LightmapSettings.lightmaps = null;
                RenderSettings.ambientLight = Color.white;
            }
            Time.fixedDeltaTime = .018f;
        }
        else
        {
            Time.fixedDeltaTime = 0.01f;
        }
    }

    /// <summary>
    /// 初始化比赛：入口二
    /// </summary>
    /// <param name="res"></param>
    /// <param name="sound"></param>
    public void Setup(RaceResource res, SoundController sound)
    {
        // The order of steps matters here. The raceway is initialized before CreateRacers asks it
        // for spawn points, the racer exists before the camera is given it, and the status items
        // are built only after cars, camera, UI and point managers exist, so the first Enter on
        // Idle runs with them in place.
        this.res = res;
        UpdateQuality();
        this.sound = sound;
        this.raceway = res.raceway;

        this.raceway.Initialize(levelConfig.direction == RaceConst.RoadDirection.Reverse);
        // A texture scale of -1 on x mirrors the road direction texture for reversed levels.
        this.roadDirMaterital.mainTextureScale = new Vector2(levelConfig.direction==RaceConst.RoadDirection.Reverse?-1:1, 1);
        this. lapFont = new LapFont(this.raceway);
        this.CreateRacers();

        GameObject cameraObj = GameObject.FindWithTag("MainCamera");
        this.carCamera = cameraObj.GetComponent<CarCamera>();
        this.carCamera.Setup(res, racer);

        GameObject raceUIObj =UnityEngine.Object.Instantiate(prefabRaceUI) as GameObject;
        // Moves the UI object to a point far from the track.
        raceUIObj.transform.position = new Vector3(10000, 10000, 0);
        RaceUI_NGUI r = raceUIObj.GetComponent<RaceUI_NGUI>();
        raceUI = r;
        this.raceUI.Setup(this);
        this.npm = NitroPoint_Manager.Setup(this);
        this.cpm = CheckPoint_Manager.Setup(this);

        // 设置游戏状态
        this.SetupStatusItems();
        this.SwitchStatus(RaceStatus.Idle);


        strategyMgr = StrategyManager.Init(this);

        Debug.Log("Setup--------");
    }
    
    protected virtual   void Update()
    {
        // 根据不同状态处理不同的逻辑
        statusItems[(int)this.status].Update();
    }

    /// <summary>
    /// 销毁比赛
    /// </summary>
    private void OnDestroy()
    {
        // Clears the statics set by StartLevel and undoes a time stop left by StopTheTime, so the
        // next race starts from fresh values at normal speed.
        instance = null;
        levelConfig = null;
        heroVehicle = null;
        Time.timeScale = 1;
        SleepModeManager.instance.OnGameDestroyed();
    }

    // 车辆定型
    public void FreezeCars()
    {
        for (int i = 0; i < playerCount; i++)
        {
            this.cars[i].Freeze();
        }
    }

    /// <summary>
    /// 创建参赛车手的信息
    /// </summary>
    virtual protected void CreateRacers()
    {
		UnityEngine.Debug.Log("CreateRacers--------");
        // Builds one car per grid slot and slots the hero into the AI list. AIs before
        // heroPosition keep their index and later ones shift by one: with 3 AIs and heroPosition
        // 1, the slots get AIs[0], the hero, AIs[1] and AIs[2]. A racer whose player name is
        // "boss" is kept as the award car. The sound manager is parented to the hero car so it
        // follows it.
        playerCount = GetStartPlayerCount();
        
        this.cars = new WMCar[playerCount];
        this.registers = new RaceRegister[playerCount];
        for (int i = 0; i < playerCount; i++)
        {
            WMSpawnPointInfo position = this.raceway.GetSpawnPosition(i);
            VehicleInfo  info;
            if(i == heroPosition)
            {
                info = heroVehicle;
            }
            else if ( i < heroPosition)
            {
                info = levelConfig.AIs[i];
            }
            else 
            {
                info = levelConfig.AIs[i-1];
            }
            // Every car is created paused and waits for a status item to resume it.
            this.cars[i] = this.CreateVehicle(i, info, position.position, position.rotation, i != heroPosition,true);
            this.registers[i] = cars[i].register;
            if (info.namePlayer.Equals("boss"))
            {
                this.awardCarName = info.nameVehicle;
                this.awardCar = cars[i];
            }
        }
        this.racer = cars[heroPosition];
        this.res.soundManager.transform.parent = this.racer.gameObject.transform;
        this.res.soundManager.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// 获取比赛的主（玩家控制车辆）车辆
    /// </summary>
    /// <returns>比赛的WMCar</returns>
    public WMCar GetWatchCar()
    {
        return this.racer;
    }

    /// <summary>
    /// 车辆生成
    /// </summary>
    /// <param name="id"></param>
    /// <param name="info"></param>
    /// <param name="position"></param>
    /// <param name="rotation"></param>
    /// <param name="isAI"></param>
    /// <returns></returns>
    virtual public WMCar CreateVehicle(int id, VehicleInfo info, Vector3 position, Quaternion rotation, bool isAI, bool paused)
    {
		UnityEngine.Debug.Log("CreateVehicle--------");
        // Cars that are not the hero get WMCar_AI and the hero gets WMCar_Hero; UpdateAIN2OCount
        // relies on this to cast non-hero cars.
        GameObject carObject = CarFacotry.CreateRaceCar(info.nameVehicle, position, rotation, info.paintInfo,isAI);
        WMCar car;
        if (isAI)
            car = carObject.AddComponent<WMCar_AI>();
        else
            car = carObject.AddComponent<WMCar_Hero>();

        car.Setup(id, info, this, isAI);
        if (paused)
            car.OnPauseGame();
        return car;
    }

    /// <summary>
    /// 获取比赛人数(AI数 + 玩家)
    /// </summary>
    /// <returns>比赛人数</returns>
    static public int GetStartPlayerCount()
    {
        // The AI count plus one for the hero.
        return levelConfig.GetAICount() + 1;
    }

    /// <summary>
    /// 开始比赛
    /// </summary>
    /// <param name="config"></param>
    /// <param name="vehicle"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    static public string StartLevel(RaceConfig config, VehicleInfo vehicle, int position)
    {
        return StartLevel(config, vehicle, position, true);
    }

    static public string StartLevel(RaceConfig config, VehicleInfo vehicle, int position, bool isStartImmediately)
    {
        GGManager.Debug("StartLevel","");
        Adjust.FirstRewardMatchStart();
        AudioUtil.StopBackgroundMusic();
        levelConfig = config;
        heroVehicle = vehicle;
        int count = levelConfig.GetAICount();
        // Clamps the slot into 0 through the AI count: with 5 AIs, a position of 9 becomes 5 and
        // -1 becomes 0.
        if (position < 0) { heroPosition = 0; }
        else if (position > count) { heroPosition = count; }
        else { heroPosition = position; }
        // Loads the road scene through the loading screen and returns null; otherwise it returns
        // the road name and leaves loading to the caller.
        if(isStartImmediately)
        {
            Constant.ReplaceSceneWithLoading(null, levelConfig.roadName);
            return null;
        }
        return levelConfig.roadName;
    }

    /// <summary>
    /// 切换视角
    /// </summary>
    /// <returns></returns>
    public bool SwitchCameraView()
    {
        if (this.carCamera.SwitchView())
        {
            // The view is saved only after a successful switch: 1 for third person, 0 otherwise.
            GameSettings.DriveView = this.carCamera.IsThirdView ? 1 : 0;
            return true;
        }
        else
        {
            return false;
        }
    }

    public void SetCameraView(bool third, bool smooth)
    {
        this.carCamera.SetView(third, smooth);
    }

    /// <summary>
    /// 重置比赛
    /// </summary>
    virtual public void RestartGame()
    {
        // In a race of type 2, playerCount is reset to the full grid so that kicked-out cars
        // return.
        if(levelConfig.info.RaceType.Id == 2)
        {
            playerCount = GetStartPlayerCount();
        }
        for (int i = 0; i < playerCount; i++)
        {
            this.cars[i].enabled = true;
            this.cars[i].gameObject.SetActive(true);
            // Looks up each spawn point by the car's carId, not its array index, because
            // UpdateStandings reorders cars during a race.
            WMSpawnPointInfo position = this.raceway.GetSpawnPosition(this.cars[i].carId);
            this.cars[i].Restart(position.position, position.rotation);
        }
        
        sound.StopAll();
        
        // Switches to Idle before the resources, strategy, lap font, point managers and camera are
        // reset.
        this.SwitchStatus(RaceStatus.Idle);

        this.res.Reset();

        this.strategyMgr.Reset();

        this.lapFont.Reset();

        if (this.npm != null)
            this.npm.Reset();
       if (this.cpm != null)
            this.cpm.Reset();
        this.carCamera.Reset();
    }

    /// <summary>
    /// 进入下一圈
    /// </summary>
    /// <param name="lap"></param>
    virtual public void NewLap(int lap)
    {
        this.res.NewLap();
        this.raceUI.NewLap(lap);
        this.strategyMgr.OnNewLap(lap);
    }

	public void OnPassLap(WMCar car)
	{
	    // Only races of type 2 eliminate racers. A finished car counts one lap further. A kickout
	    // fires when the car at standing 7 - 2 × nowLap passes: standing 5 after lap 1 and
	    // standing 3 after lap 2.
	    if(levelConfig.info.RaceType.Id == 2)
	    {
	        int nowLap = car.currentLap;
	        if (car.RaceFinished)
	            nowLap += 1;
	        if (car.standing == 7 - nowLap*2)
	        {
	            KickoutRacers(nowLap, 2);
	        }
	    }
	}

    private void KickoutRacers(int lap, int num)
    {
        this.sound.PlayToolSound(SoundController.SoundType.AUIDO_OUT);
        // Cars are kept sorted by standing, so the two cars just past the new playerCount are the
        // last two: with 8 cars, playerCount becomes 6 and cars[6] and cars[7] are kicked out.
        playerCount -= num;
        this.cars[playerCount].OnKickout();
        this.cars[playerCount + 1].OnKickout();
        
        raceUI.OnKickout(lap, playerCount, cars[playerCount].register.vehicle.namePlayer, cars[playerCount + 1].register.vehicle.namePlayer);
    }
    
    /// <summary>
    /// 比赛结束
    /// </summary>
    /// <param name="status">(0/1/2)</param>
    virtual public void Finished(int status)
    {
        Adjust.FirstRewardMatchEnd();
		// Stored before the switch, so the value is already set when the Stoped item's Enter runs.
		finishedStatus = status;
        SwitchStatus(RaceStatus.Stoped);
    }
    public int finishedStatus;
    /// <summary>
    /// 暂停比赛
    /// </summary>
    virtual public void Pause()
    {
        // In award-rank mode, only a normal race pauses, into ARPaused, and it returns before the
        // ad calls. If IsNormal is false, the status stays the same and only the ad calls run.
        // Outside award-rank mode, the race moves to Paused and then the ads are shown.
        if (SceneConstant.isAwardRank)
        {
            if (IsNormal)
            {
                this.SwitchStatus(RaceStatus.ARPaused);
                return;
            }
        }
        else
        {
            this.SwitchStatus(RaceStatus.Paused);
        }
        YAdsController.ShowInsert(1, "暂停弹出插屏");
        YAdsController.ShowFullVideo(4, "暂停弹出全屏视频");
        YAdsController.ShowBanner("BOTTOM");
    }

    /// <summary>
    /// 恢复比赛
    /// </summary>
    virtual public void Resume()
    {
        // prevStatus was set by SwitchStatus when the pause began. A pause taken during the
        // countdown goes back to Idle. A pause taken while racing goes to Resume. Any other
        // earlier status is switched to as it stands.
        if (status == RaceStatus.Paused && prevStatus == RaceStatus.Ready)
        {
            prevStatus = RaceStatus.Idle;
        }
        else if (prevStatus == RaceStatus.Racing)
        {
            prevStatus = RaceStatus.Resume;     
        }
        this.SwitchStatus(prevStatus);
    }

    /// <summary>
    /// 退出回看
    /// </summary>
    virtual public void ExitReplay()
    {
    }

    public void OnRaceStart()
    {
		UnityEngine.Debug.Log("OnRaceStart--------");
    }

    public void StopTheTime()
    {
        // Returns early when time is already stopped, so sound and cars are not paused twice;
        // ResumeTheTime uses the same guard in the other direction.
        if (Time.timeScale < 0.01f)
            return;

        Time.timeScale = 0f;
        this.sound.OnPauseGame();
        for (int i = 0; i < playerCount; i++)
        {
            this.cars[i].OnPauseGame();
        }
    }

    public void ResumeTheTime()
    {
        if (Time.timeScale > 0.9f)
            return;

        Time.timeScale = 1f;
        this.sound.OnResumeGame();
        for (int i = 0; i < playerCount; i++)
        {
            this.cars[i].OnResumeGame();
        }
    }

    private void SendMessageAll(String msg)
    {
        // Sends msg to every active GameObject in the scene. DontRequireReceiver means objects
        // without a matching method are skipped without an error.
        UnityEngine.Object[] objects = FindObjectsOfType(typeof (GameObject));
        foreach (var o in objects)
        {
            GameObject go = (GameObject) o;
            go.SendMessage(msg, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>
    /// 计算排名
    /// </summary>
    /// <param name="force"></param>
    public void UpdateStandings(bool force)
    {
        // Recomputes the order at most once every 0.3 s unless force is set. Each outer pass is
        // one bubble-sort pass that moves the rearmost car, judged by Behind, to the end of the
        // unsorted range. That slot is then final, so its standing is set right away. After the
        // passes, cars[0] is the leader.
        this.updateInterval += Time.deltaTime;
        if (force || this.updateInterval > STANDING_UPDATE_INTERVAL)
        {
            this.updateInterval = 0f;
            for (int pos = playerCount - 1; pos > 0; pos--)
            {
                for (int i = 0; i < pos; i++)
                {
                    if (this.cars[i].Behind(this.cars[i + 1]))
                    {
                        WMCar tmp = this.cars[i];
                        this.cars[i] = this.cars[i + 1];
                        this.cars[i + 1] = tmp;
                    }
                }
                this.cars[pos].UpdateStanding(pos);
            }

            this.cars[0].UpdateStanding(0);
        }
    }

    private void UpdateFollow()
    {
        WMCar follow = null;
        // Finds the nearest car that the hero is directly behind, using the hero's position in
        // that car's local space. The hero must be 5 to 50 units behind it, within 2 units
        // sideways, and between 5 below and 2 above. A larger z means closer, so minDistance rises
        // as closer cars are found. If no car fits, null is passed.
        float minDistance = -50;
        for (int i = 0; i < playerCount; i++)
        {
            if (this.cars[i] != this.racer)
            {
                Vector3 p = this.cars[i].carTransform.InverseTransformPoint(this.racer.carTransform.position);
                if (p.z < -5 && p.z > minDistance && p.x > -2 && p.x < 2 && p.y > -5 && p.y < 2)
                {
                    follow = this.cars[i];
                    minDistance = p.z;
                }
            }
        }
        this.racer.FollowCar(follow);
    }

    /// <summary>
    /// 获取参赛人数
    /// </summary>
    public int PlayerCount
    {
        get { return playerCount; }
    }

    /// <summary>
    /// 获取比赛状态
    /// </summary>
    public RaceStatus Status
    {
        get { return this.status; }
    }

    /// <summary>
    /// 获取当前比赛状态
    /// </summary>
    public RaceStatusItem CurrentStatus
    {
        get { return this.statusItems[(int)status]; }
    }

    /// <summary>
    /// 获取RaceResource资源
    /// </summary>
    public RaceResource Resource
    {
        get { return this.res; }
    }

    /// <summary>
    /// 切换比赛状态
    /// </summary>
    /// <param name="v"></param>
	public void SwitchStatus(RaceStatus v)
	{
		// Does nothing if the race is already in status v. Leave is skipped on the first switch
		// from Invalid, which has no item. The old item's Leave always runs before the new item's
		// Enter.
		if (this.status != v)
		{
			this.prevStatus = this.status;
			this.status = v;
			if (this.prevStatus != RaceStatus.Invalid)
			{
				this.statusItems[(int)this.prevStatus].Leave(v);
			}
			this.statusItems[(int)this.status].Enter(this.prevStatus);
		}
	}

	public void Suspend()
	{
		// Suspend lets the screen sleep again, and Continue turns never-sleep back on, in step
		// with the current status item.
		SleepModeManager.instance.RestoreSleepMode();
		this.statusItems[(int)this.status].Suspend();
	}

	public bool IsSuspended()
	{
		return this.statusItems[(int)this.status].IsSuspended();
	}

	public void Continue()
	{
		SleepModeManager.instance.ScreenNeverSleep();
		this.statusItems[(int)this.status].Continue();
	}

    /// <summary>
    /// 玩家触发策略改变比赛（涨N2O，比赛状态）
    /// </summary>
	public void OnHeroEvent(StrategyManager.HeroEvent evt)
	{
		// Updates the strategy first, then shows the message for the same event.
		this.strategyMgr.OnHeroEvent(evt);
        // showShitMessage 策略UI显示
	    this.raceUI.ShowShitMessage(evt);
	}

    /// <summary>
    /// 更新AI的N2O数量
    /// </summary>
    public void UpdateAIN2OCount()
    {
        for (int i = 0; i < playerCount; i++)
        {
            if (this.cars[i] != this.racer)
            {
                ((WMCar_AI)this.cars[i]).UpdateN2OCount();
            }
        }
    }

    /// <summary>
    /// 暂未使用
    /// </summary>
    public void UnlockNitros()
    {
    }

    #region boss模式
    public void ShowAwardCar()
    {
        // Hides every other car. The award car is stopped and its rigidbody is locked on X, Z and
        // rotation, so only vertical movement is left. Then the screen flash calls
        // ShowAwardCarImp.
        for (int i = 0; i < playerCount; i++)
        {
            if (cars[i] != awardCar)
            {
                cars[i].gameObject.SetActive(false);
            }
            else
            {
                awardCar.StopDrift();
                awardCar.enabled = false;
                awardCar.DestroyRacerCard();
                awardCar.carRigidbody.velocity = Vector3.zero;
                awardCar.carRigidbody.constraints = RigidbodyConstraints.FreezePositionX 
                                                  | RigidbodyConstraints.FreezePositionZ 
                                                  | RigidbodyConstraints.FreezeRotation;
            }
        }
        raceUI.FlashScreen(ShowAwardCarImp);
        Debug.Log("ShowAwardCar--------");
    }

    public void ShowAwardCarImp(GameObject go)
    {
        // boss模式结束后需要将车自动移动到起始点
        if (awardCarName != null)
        {
            sound.StopAll();
            lapFont.Reset();
            Transform stp = raceway.startPoint;
            Transform awardCarTransform = awardCar.transform;
            Transform camrera = carCamera.transform;
            carCamera.carObserver.enabled = false;
            carCamera.enabled = false;
            carCamera.mainCamera.fieldOfView = carCamera.fieldOfViewMin;
            // The camera is placed at the start point, and the car is set beside it turned 230
            // degrees. Then the camera is parented to the car, which keeps its world pose. Moving
            // the car to x 4.2 afterwards carries the camera with it and keeps the same framing.
            camrera.parent = stp;
            camrera.localPosition = new Vector3(0f, 0.79f, -3f);
            camrera.localEulerAngles = new Vector3(0f, 0f, 0f);
            awardCarTransform.parent = stp;
            awardCarTransform.localPosition = new Vector3(1f, 0.1f, 0);
            awardCarTransform.localEulerAngles = new Vector3(0f, 230f, 0f);
            camrera.parent = awardCarTransform;
            awardCarTransform.localPosition = new Vector3(4.2f, 0.1f, 0);
        }
    }
    #endregion

    /// <summary>
    /// 单圈Nx显示控制
    /// </summary>
    public void LapFontShow(int lap)
    {
		// In a race of type 1, the lap font stays hidden until the racer reaches the last lap:
		// with 3 circles, it is hidden on laps 0 and 1 and shown on lap 2.
		if (levelConfig.info.RaceType.Id == 1 && this.racer.currentLap < levelConfig.circles - 1)
        {
            this.lapFont.HideLap();
        }
        else
        {
            this.lapFont.ShowLap(lap);
        }
    }

    public void LapFontReset()
    {
        this.lapFont.Reset();
    }

    /// <summary>
    /// 检查点显示控制
    /// </summary>
    public void NextCheckPoint()
    {
        // Levels without a checkpoint manager skip the checkpoint update for both the manager and
        // the UI.
        if (this.cpm != null) 
		{
			this.cpm.NextCheckPoint();
            this.raceUI.NextCheckPoint();
		}
    }

    /// <summary>
    /// 氮气的收集
    /// </summary>
    public void EatNitro(GameObject other)
    {
        // Unlike NextCheckPoint, this has no null check, so it needs the nitro manager created in
        // Setup.
        this.npm.Eat(other);
    }

    private void Start()
    {
        Debug.Log("RaceManagerStart--------");
    }
    #region NPM

    #region CheckPoint_Manager
    [HideInInspector]
    public CheckPoint_Manager cpm;
    #endregion CheckPoint_Manager

    #region NitroPoint_Manager
    [HideInInspector]
    public NitroPoint_Manager npm;

    #endregion NitroPoint_Manager
    #endregion NPM
}
