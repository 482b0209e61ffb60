/*
 * Extends RaceManager so a race can either run normally, optionally recording itself, or replay a
 * recording with ghost cars. In a recorded normal race, FixedUpdate feeds the recorder, and
 * Finished writes the record end and flashes into StartPlayback. StartPlayback re-reads the record
 * head and rebuilds every racer as a ghost in the same scene. StartGhostsGame instead reads the
 * head before any race, builds a match config from it and loads the track scene. During replay
 * FixedUpdate pushes per-frame PBData into the ghost cars, and Finished picks StopAfterGamePB,
 * Stoped or StopPB from afterGame and ForceFinish. Most state is static, so it survives scene
 * loads, and the head must be read before CreateRacers uses pbTopSpeed.
 */
using System;
using UnityEngine;
using System.Collections;

public class RaceGhostManager : RaceManager
{
    /// <summary>
    /// Environment camera shared across scenes; updated every replay step and bound to the hero
    /// racer in CreateRacers.
    /// </summary>
    public static EnvCameraManager envCameraManager;

    public static Playback playback;
    public static bool needPlayBack = false;

    /// <summary>
    /// Set by Pause while replaying or locked; the next replay step in FixedUpdate clears it and
    /// calls Resume.
    /// </summary>
    private bool ReplayPause
    {
        get;
        set;
    }

    /// <summary>
    /// Set by ExitReplay so an after-game replay finishes into StopAfterGamePB instead of Stoped;
    /// Finished clears it again.
    /// </summary>
    public static bool ForceFinish
    {
        get;
        set;
    }

    /// <summary>
    /// Once true, FixedUpdate stops polling touches and Escape for an exit.
    /// </summary>
    public static bool HasFinishTouch
    {
        get;
        set;
    }

    /// <summary>
    /// True from the end of a recorded race until StartPlayback finishes; while set, Pause only
    /// flags ReplayPause.
    /// </summary>
    public static bool ReplayLock
    {
        get;
        set;
    }

    /// <summary>
    /// Reads a lap time that ReadRecodeHead stored as a boxed float; a lap index past the recorded
    /// laps throws.
    /// </summary>
    public static float GetCircleTime(int lap)
    {
        return (float)pbCirclesTime[lap];
    }

    #region PlayBack分享专用数据

    /// <summary>
    /// Parallel lists filled by ReadRecodeHead, with one entry per racer slot and the hero in the
    /// last slot; pbCirclesTime holds one entry per lap instead.
    /// </summary>
    private static ArrayList pbCirclesTime; //圈速数据
    private static ArrayList pbBrand;
    private static ArrayList pbPaint;
    private static ArrayList pbName;
    private static ArrayList pbTopSpeed;

    /// <summary>
    /// Header scalars; pbRoadID is a track GID that GetTrackIdByGid converts to a track id.
    /// </summary>
    private static int pbRoadID;
    private static int pbCircles;
    private static int pbDirection;

    #endregion

    /// <summary>
    /// In replay these are the same instances as cars, kept so the frame data can be pushed into
    /// WMCar_Ghost.
    /// </summary>
    private WMCar[] ghostCars;
    /// <summary>
    /// Registers captured when the recorded race ended. CreateRacers later gives registers a new
    /// array, so this reference is what keeps the real results.
    /// </summary>
    private RaceRegister[] ghostRegister;

    /// <summary>
    /// Per-frame buffers created lazily and reused on every fixed step.
    /// </summary>
    private static ArrayList pbFpsData;
    private static ArrayList nitroList;

    /// <summary>
    /// Taken from the last PBData entry of each replay frame.
    /// </summary>
    public static float TotalTime;
    public static float DriftNitroProgress;
    public static float NitroCoolTime;
    public static float StockNitroProgress;

    /// <summary>
    /// Status the recorded race ended with; reused when the replay is exited or its head cannot be
    /// read.
    /// </summary>
    private int finishState;
    /// <summary>
    /// Remembers whether recording was requested, so RestartGame can restore NeedPlayBack after a
    /// replay.
    /// </summary>
    public static bool needRecodeSave;
    public static LevelInfo currentLevelInfo;

    public static bool NeedPlayBack
    {
        get
        {
            return false;
        }
        set
        {
            needPlayBack = value;
        }
    }


    #region Rewrite from RaceManager
    
    /// <summary>
    /// The recorder is created and initialised only for replays or recorded races. The flags are
    /// reset because static values carry over from the previous scene.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        if (!IsNormal || NeedPlayBack)
        {
            if (playback == null) playback = new Playback();
            playback.Init();
        }

        ForceFinish = false;
        HasFinishTouch = false;
        ReplayLock = false;
        ReplayPause = false;
    }

    protected void FixedUpdate()
    {
        // Passes false while recording; Finished passes true for the closing frame.
        if (NeedPlayBack && playback != null)
        {
            playback.UpdateRecode(false);
        }
        else
        {
            if (!IsNormal)
            {
                // Frames are read only while racing or on the after-game finish window, and only
                // until the record is exhausted.
                if ((status == RaceStatus.Racing || status == RaceStatus.StopAfterGamePB) && playback != null && !playback.IsReadEnd())
                {
                    //更新圈速及top信息
                    if (pbFpsData == null) pbFpsData = new ArrayList();
                    if (nitroList == null) nitroList = new ArrayList();

                    // A pause requested during replay is undone here on the next step instead of
                    // showing the pause flow.
                    if (ReplayPause)
                    {
                        ReplayPause = false;
                        Resume();
                    }

                    // ReadRecodeBody fills one PBData per player for the ghost hero's
                    // playbackTime. The frame is applied only when the read is NORMAL and a full
                    // set of PlayerCount entries arrived, so partial frames are skipped.
                    if (playback.ReadRecodeBody(PlayerCount, ((WMCar_Ghost)racer).playbackTime, ref pbFpsData, ref nitroList, RaceManager.afterGame) == ConstantKey.NORMAL
                         && pbFpsData.Count == PlayerCount)
                    {
                        // The last entry supplies the static nitro and time values.
                        TotalTime = ((PBData)pbFpsData[PlayerCount - 1]).CurrentTime;
                        DriftNitroProgress = ((PBData)pbFpsData[PlayerCount - 1]).DriftNitroProgress;
                        NitroCoolTime = ((PBData)pbFpsData[PlayerCount - 1]).NitroCoolTime;
                        StockNitroProgress = ((PBData)pbFpsData[PlayerCount - 1]).StockNitroProgress;
                        // Each ghost gets its own entry; the second argument is false only for the
                        // last slot, e.g. with 4 players only i = 3 passes false.
                        for (int i = 0; i < PlayerCount; i++)
                        {
                            if (cars[i] != null)
                            {
                                ((WMCar_Ghost)ghostCars[i]).SetCarPBdata(((PBData)pbFpsData[i]), (i == (PlayerCount - 1) ? false : true));
                            }
                        }
                        npm.SetEatTimes(nitroList);
                    }
                    


                    if (envCameraManager != null) envCameraManager.Update();

                    //点击退出
                    if (RaceManager.AfterGame && !HasFinishTouch)
                    {
                        // In an after-game replay any touch that just began, or Escape on Android,
                        // exits the race.
                        for (int i = 0; i < Input.touchCount; i++)
                        {
                            if (Input.GetTouch(i).phase == TouchPhase.Began)
                            {
                                raceUI.ExitRace();
                            }
                        }


                        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
                        {
                            raceUI.ExitRace();
                        }
                    }
                }
            }
        }
    }

    protected override void Update()
    {
        base.Update();
    }

    /// <summary>
    /// In replay mode racers are built only when a playback object exists; otherwise no cars are
    /// created.
    /// </summary>
    protected override void CreateRacers()
    {
        if (IsNormal)
        {
            base.CreateRacers();
        }
        else
        {
            if (playback != null)
            {
                RaceManager.playerCount = RaceManager.GetStartPlayerCount();
                cars = new WMCar[RaceManager.playerCount];
                ghostCars = new WMCar[RaceManager.playerCount];
                registers = new RaceRegister[RaceManager.playerCount];
                for (int i = 0; i < RaceManager.playerCount; i++)
                {
                    WMSpawnPointInfo pos = raceway.GetSpawnPosition(i);
                    VehicleInfo info;
                    // The hero takes heroPosition and the AI list skips over it. With 4 players
                    // and heroPosition 2, slots 0 and 1 use AIs[0] and AIs[1], slot 2 the hero,
                    // and slot 3 AIs[2].
                    if (i == heroPosition)
                    {
                        info = heroVehicle;
                    }
                    else if (i < heroPosition)
                    {
                        info = RaceManager.levelConfig.AIs[i];
                    }
                    else
                    {
                        info = RaceManager.levelConfig.AIs[i - 1];
                    }
                    // Every non-hero slot is created as AI, and every car starts paused.
                    ghostCars[i] = cars[i] = CreateVehicle(i, info, pos.position, pos.rotation, (i != heroPosition), true);
                    registers[i] = cars[i].register;
                    // Needs pbTopSpeed filled by ReadRecodeHead with a boxed float per slot, or
                    // the cast or index fails.
                    cars[i].topSpeed = (float)pbTopSpeed[i];
                    // In after-game replays every race card is hidden; otherwise only auto-driven
                    // cars hide theirs.
                    if (RaceManager.AfterGame || cars[i].IsAutoDriver)
                    {
                        cars[i].HideRaceCard(true);
                    }
                    
                    cars[i].UpdateStanding(i);
                }

                // The hero must be a ghost, because FixedUpdate reads its playbackTime.
                racer = (WMCar_Ghost)cars[heroPosition];

                // Parenting the sound manager to the hero makes it follow that car.
                res.soundManager.transform.parent = racer.gameObject.transform;
                res.soundManager.transform.localPosition = Vector3.zero;

                if (envCameraManager != null)
                    envCameraManager.Setup(racer, envCameraManager.NeedSwitchEnvCamera);
            }
        }
    }

    /// <summary>
    /// Replay cars get a WMCar_Ghost component on the factory model instead of the base vehicle
    /// setup.
    /// </summary>
    public override WMCar CreateVehicle(int id, VehicleInfo info, Vector3 position, Quaternion rotation, bool isAI, bool paused)
    {
        if (IsNormal)
        {
            return base.CreateVehicle(id, info, position, rotation, isAI, paused);
        }
        else
        {
            GameObject carObject = CarFacotry.CreateRaceCar(info.nameVehicle, position, rotation, info.paintInfo, isAI);
            WMCar car = carObject.AddComponent<WMCar_Ghost>();
            car.Setup(id, info, this, isAI);
            if (paused)
            {
                car.OnPauseGame();
            }
            return car;
        }
    }

    #endregion

    #region Update methods

    /// <summary>
    /// Starts the after-game replay in the same scene. It clears the header lists, switches to
    /// replay mode with afterGame true and reads the head. On success it replaces the cars with
    /// ghosts, resets UI and subsystems and enters WaitPB; on failure it finishes with the stored
    /// status.
    /// </summary>
    public void StartPlayback()
    {
        // The lists are reused, so they are emptied before ReadRecodeHead fills them with this
        // record.
        if (pbCirclesTime == null) pbCirclesTime = new ArrayList();
        if (pbCirclesTime.Count != 0) pbCirclesTime.Clear();
        if (pbBrand == null) pbBrand = new ArrayList();
        if (pbBrand.Count != 0) pbBrand.Clear();
        if (pbPaint == null) pbPaint = new ArrayList();
        if (pbPaint.Count != 0) pbPaint.Clear();
        if (pbName == null) pbName = new ArrayList();
        if (pbName.Count != 0) pbName.Clear();
        if (pbTopSpeed == null) pbTopSpeed = new ArrayList();
        if (pbTopSpeed.Count != 0) pbTopSpeed.Clear();

        // Must be false before CreateRacers below, so that it takes the ghost path.
        RaceManager.IsNormal = false;
        NeedPlayBack = false;
        RaceManager.afterGame = true;

        //回放相关数据
        TotalTime = 0f;
        DriftNitroProgress = 0f;
        NitroCoolTime = 0f;
        StockNitroProgress = 0f;
        if (playback == null) playback = new Playback();

        int playerCount = 0;
        if (playback.ReadRecodeHead(ref playerCount, ref pbDirection, ref pbRoadID, ref pbCircles, ref pbCirclesTime, ref pbBrand, ref pbPaint, ref pbName, ref pbTopSpeed)
            == ConstantKey.NORMAL)
        {
            // Battle races recompute playerCount first, because the destroy loop below uses it.
            if (RaceManager.levelConfig.info.RaceType.Id == (int)RaceType.EGT_BATTLE)
            {
                RaceManager.playerCount = RaceManager.GetStartPlayerCount();
            }

            //避免播放过程中听到引擎声
            res.soundManager.transform.parent = null;

            // The sound manager was detached just above so that destroying the hero's object does
            // not take it along. Destroy takes effect only at frame end, so each car is disabled
            // and its map indicator hidden first.
            for (int i = 0; i < RaceManager.playerCount; i++)
            {
                cars[i].enabled = false;
                if (cars[i].mapIndicator != null)
                {
                    cars[i].mapIndicator.gameObject.SetActive(false);
                }
                GameObject.Destroy(cars[i].gameObject);
            }

            CreateRacers();
            sound.StopAll();

            // The camera is rebound because racer now points to the new ghost hero.
            carCamera.Setup(res, racer);

            raceUI.map.ResetMapIndicator();
            raceUI.Setup(this);
            raceUI.Reset();
            raceUI.ResetRaceGui(RaceManager.IsNormal, RaceManager.AfterGame, SceneConstant.isAwardRank);

            // WaitPB's Enter freezes time and moves straight on to its next status.
            SwitchStatus(RaceStatus.WaitPB);
            res.Reset();
            strategyMgr.Reset();
            lapFont.Reset();
            if (npm != null) npm.Reset();
            if (cpm != null) cpm.Reset();

            if (playback != null) playback.PlayReset();
            
            //显示第三视角
            if (!carCamera.IsThirdView)
            {
                // Replays are always shown in third-person view.
                carCamera.SwitchView();
            }
            
            ReplayLock = false;
        }
        else
        {
            // If the head cannot be read, the race ends as it would have without a replay.
            Finished(finishState);
        }
    }

    /// <summary>
    /// Linear scan that skips null entries; the first match wins, and 0 is returned when no track
    /// has that GID.
    /// </summary>
    public static int GetTrackIdByGid(int trackId)
    {
        for (int i = 0; i < TrackInfoData.datas.Length; i++)
        {
            TrackInfo info = TrackInfoData.datas[i];
            if (info != null && info.GID == trackId)
                return info.Id;
        }
        return 0;
    }

    private static void LoadGhostsGame()
    {
        Application.LoadLevel(Constant.SceneName2Load);
    }

    /// <summary>
    /// Starts a replay from outside a race. afterGame stays false, so the replay ends in StopPB.
    /// After reading the head it builds a match level from the recorded track, direction and laps,
    /// then loads the track scene. If the head read fails, only the cleared lists and reset flags
    /// remain.
    /// </summary>
    public static void StartGhostsGame()
    {
        if (pbCirclesTime == null) pbCirclesTime = new ArrayList();
        if (pbCirclesTime.Count != 0) pbCirclesTime.Clear();
        if (pbBrand == null) pbBrand = new ArrayList();
        if (pbBrand.Count != 0) pbBrand.Clear();
        if (pbPaint == null) pbPaint = new ArrayList();
        if (pbPaint.Count != 0) pbPaint.Clear();
        if (pbName == null) pbName = new ArrayList();
        if (pbName.Count != 0) pbName.Clear();
        if (pbTopSpeed == null) pbTopSpeed = new ArrayList();
        if (pbTopSpeed.Count != 0) pbTopSpeed.Clear();
        
        RaceManager.IsNormal = false;
        RaceManager.afterGame = false;

        //回放相关数据
        TotalTime = 0f;
        DriftNitroProgress = 0f;
        NitroCoolTime = 0f;
        StockNitroProgress = 0f;

        NeedPlayBack = false;
        // Copied after the assignment above, so a later restart restores the same value.
        needRecodeSave = NeedPlayBack;

        if (playback == null) playback = new Playback();
        ReplayLock = false;

        int playerCount = 0;

        if (playback.ReadRecodeHead(ref playerCount, ref pbDirection, ref pbRoadID, ref pbCircles, ref pbCirclesTime, ref pbBrand, ref pbPaint, ref pbName, ref pbTopSpeed)
            == ConstantKey.NORMAL)
        {
            LevelInfoMatch newLevelInfo = new LevelInfoMatch(63, 20001, AwardRankManager.CurrentEntity.matchId.Value, 0, GetTrackIdByGid(pbRoadID), pbDirection, pbCircles, 0f);
            currentLevelInfo = newLevelInfo;
            // The hero is the last recorded slot: with playerCount 4, index 3 is the hero and
            // indices 0 to 2 become the three AIs.
            CarInfo carInfo = CarInfoManager.GetCarInfoByGID((int)pbBrand[playerCount-1]);
            VehicleInfo info = new VehicleInfo(true, (String)pbName[playerCount - 1], GameSettings.HeroHead, 
                                                carInfo, null);
            info.paintInfo = PaintInfoManager.GetPaintInfoById((int)pbPaint[playerCount-1]);

            RaceManager.StartLevel(RaceConfig.GetLevelConfig(newLevelInfo, info, AwardRankManager.CurrentEntity, playerCount-1, pbBrand, pbPaint, pbName, pbTopSpeed), info, playerCount, false);

            // The scene to load is the track's model name from the config.
            Constant.SceneName2Load = RaceManager.levelConfig.roadName;
            LoadGhostsGame();
        }
    }


    /// <summary>
    /// A normal race restarts through the base class and rewinds the recorder. A replay switches
    /// back to normal mode, rebuilds normal cars at their spawn points and returns to Idle.
    /// </summary>
    public override void RestartGame()
    {
        //回放处理
        ReplayLock = false;
        ForceFinish = false;
        HasFinishTouch = false;
        if (RaceManager.IsNormal) 
        {
            base.RestartGame();
            if (NeedPlayBack && playback != null) playback.PlayReset();
        }
        else
        {
            RaceManager.IsNormal = true;
            // Restores the recording choice saved by StartNornalLevel.
            NeedPlayBack = needRecodeSave;

            if (RaceManager.levelConfig.info.RaceType.Id == (int)RaceType.EGT_BATTLE)
            {
                RaceManager.playerCount = RaceManager.GetStartPlayerCount();
            }

            //避免播放过程中听到引擎声
            res.soundManager.transform.parent = null;

            for (int i = 0; i < RaceManager.playerCount; i++)
            {
                cars[i].enabled = false;
                if (cars[i].mapIndicator != null)
                {
                    cars[i].mapIndicator.gameObject.SetActive(false);
                }
                GameObject.Destroy(cars[i].gameObject);
            }

            // IsNormal is already true, so the base vehicle path is used.
            CreateRacers();

            // Every new car is re-enabled and placed at the spawn point for its carId.
            for (int i = 0; i < RaceManager.playerCount; i++)
            {
                cars[i].enabled = true;
                cars[i].gameObject.SetActive(true);
                var pos = raceway.GetSpawnPosition(cars[i].carId);
                cars[i].Restart(pos.position, pos.rotation);
            }

            sound.StopAll();

            carCamera.Setup(res, racer);
            carCamera.gameObject.SetActive(true);
            envCameraManager.Restart();
            
            raceUI.map.ResetMapIndicator();
            raceUI.Setup(this);
            raceUI.ResetRaceGui(RaceManager.IsNormal, RaceManager.AfterGame, false);

            res.Reset();
            strategyMgr.Reset();
            lapFont.Reset();
            if (npm != null) npm.Reset();
            if (cpm != null) cpm.Reset();

            sound.StopPlayBackMusic();

            // Idle is the status RaceStatusPreview registers for, so the race goes back through
            // its preview.
            SwitchStatus(RaceStatus.Idle);
            if (playback != null) playback.PlayReset();
            carCamera.enabled = false;
        }
    }

    /// <summary>
    /// Flash-screen callback that starts the after-game replay.
    /// </summary>
    private void DoPlayback(GameObject go)
    {
        StartPlayback();
    }

    public override void Finished(int status)
    {
        Adjust.FirstRewardMatchEnd();

        finishedStatus = status;
        if (RaceManager.IsNormal)
        {
            if (NeedPlayBack && playback != null)
            {
                // Award-rank races close the record and finish normally without a replay. Other
                // recorded races close the record, snapshot results, lock pausing and flash into
                // StartPlayback.
                if (SceneConstant.isAwardRank)
                {
                    playback.UpdateRecode(true);
                    playback.WriteRecodeEnd();
                    base.Finished(status);
                }
                else
                {
                    playback.UpdateRecode(true);
                    playback.WriteRecodeEnd();

                    // Standings are finalised before OnRaceStoped, so the copied registers hold
                    // the final results.
                    UpdateStandings(true);
                    for (int i = 0; i < cars.Length; i++)
                    {
                        cars[i].OnRaceStoped();
                        registers[i] = cars[i].register;
                    }

                    ReplayLock = true;
                    ghostRegister = registers;
                    finishState = status;
                    raceUI.FlashScreen(DoPlayback);
                }
            }
            else
            {
                base.Finished(status);
            }
        }
        else 
        {
            // A second finish while already on the after-game finish window just hides the cars
            // and moves to Stoped.
            if (this.status == RaceStatus.StopAfterGamePB)
            {
                for (int i = 0; i < cars.Length; i++)
                {
                    cars[i].gameObject.SetActive(false);
                    cars[i].mapIndicator.gameObject.SetActive(false);
                }
                
                finishedStatus = status;
                SwitchStatus(RaceStatus.Stoped);
            }
            else
            {
                //防止误播引擎声
                res.soundManager.transform.parent = null;

                // After-game ghosts take the registers from the real race, so the results shown
                // are the recorded ones; ghostRegister needs an entry per car.
                for (int i = 0; i < cars.Length; i++ )
                {
                    if (RaceManager.afterGame)
                    {
                        cars[i].register = ghostRegister[i];
                    }
                }

                if (RaceManager.afterGame)
                {
                    registers = ghostRegister;
                    finishedStatus = status;

                    // An exit request lands on the finish window; a replay that simply ends hides
                    // the cars and stops.
                    if (ForceFinish)
                    {
                        SwitchStatus(RaceStatus.StopAfterGamePB);
                    }
                    else
                    {
                        for (int i = 0; i < cars.Length; i++)
                        {
                            cars[i].gameObject.SetActive(false);
                            cars[i].mapIndicator.gameObject.SetActive(false);
                        }
                        
                        finishedStatus = status;
                        SwitchStatus(RaceStatus.Stoped);
                    }
                    ForceFinish = false;
                }
                else
                {
                    // Replays started by StartGhostsGame end in StopPB.
                    for (int i = 0; i < cars.Length; i++)
                    {
                        cars[i].gameObject.SetActive(false);
                        cars[i].mapIndicator.gameObject.SetActive(false);
                    }
                    finishedStatus = status;
                    SwitchStatus(RaceStatus.StopPB);
                }
            }
        }
    }

    /// <summary>
    /// Entry point for a normal race; pb decides whether it is recorded, and is saved for restarts.
    /// position is the hero's slot.
    /// </summary>
    public static string StartNornalLevel(RaceConfig config, VehicleInfo vehicle, int position, bool pb)
    {
        RaceManager.IsNormal = true;
        NeedPlayBack = pb;

        needRecodeSave = NeedPlayBack;
        ReplayLock = false;

        return RaceManager.StartLevel(config, vehicle, position, true);
    }

    #endregion

    #region Replay

    public override void NewLap(int lap)
    {
        base.NewLap(lap);
        // The environment camera is reset on every new lap.
        envCameraManager.Reset();
    }

    /// <summary>
    /// Marks the exit and re-runs Finished with the stored status; in an after-game replay
    /// ForceFinish routes it to StopAfterGamePB.
    /// </summary>
    public override void ExitReplay()
    {
        ForceFinish = true;
        HasFinishTouch = true;

        Finished(finishState);
    }

    /// <summary>
    /// Only an unlocked normal race really pauses; otherwise just the flag is set, and FixedUpdate
    /// clears it.
    /// </summary>
    public override void Pause()
    {
        if (IsNormal && !ReplayLock)
        {
            base.Pause();
        }
        else
        {
            ReplayPause = true;
        }
    }

    /// <summary>
    /// In replay only the playback music resumes; nothing else was paused.
    /// </summary>
    public override void Resume()
    {
        if (IsNormal)
        {
            base.Resume();
        }
        else
        {
            sound.ResumePlayBackMusic();
        }
    }
    #endregion
}
