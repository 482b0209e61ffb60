/// <summary>
/// Keeps the player's settings, balances and progress in static fields. LoadData fills them from
/// PlayerPrefs, and each property setter writes the new value back under the same key, so reads
/// come from memory while writes are saved at once. LoadData has to run before the properties are
/// read; until then the fields hold 0 or null, and the coin and N2O getters throw when they parse
/// null. Per-level, per-car and per-paint data skip the cache and go straight to PlayerPrefs, under
/// keys built by Constant. Many flags store 1 for yes and -1 for no, and the GetLevel...,
/// GetChapterLocked and GetPaintLocked readers treat every value except -1 as yes.
/// </summary>
public class GameSettings
{
    /// <summary>
    /// Default for the launch and sign-in times when no value has been saved yet.
    /// </summary>
    public const string ZERO_TIME = "01/01/2000 00:00:00";
    public const string GP_URL = "https://play.google.com/store/apps/details?id=com.carzyspeed2.racingcar.turbo.free";
    public static bool isLoaded = false;
    /// <summary>
    /// Exposed read-only through ProtocolVer; nothing in this class changes it.
    /// </summary>
    private static int protocolVer = 1002; // 与服务器协议版本

    /// <summary>
    /// Not persisted, so every run starts with false until CheckGravitySensor sees a nonzero
    /// accelerometer reading.
    /// </summary>
    private static bool gravitySensorEnable; // 重力传感器是否可用

    private static int loginDayCount; // 用户连续登录的天数
    private static int dailyFreeCoinsCount; // 免费入口领取金币的天数

    private static int avatarIndex; // 用户选用的账号头像

    private static int dailyCheckinAutoAlert; // 是否自动弹出签到菜单
    private static int firstPay; // 首次购买奖励
    private static int isFirstGame; // 是否是刚进入
    private static int isCharged; // 是否已经充值过（真实货币）
    private static int mainCarId; // 当前选定的车辆ID

    /// <summary>
    /// Loaded with a default of OFF (0), while firstPay defaults to ON (1).
    /// </summary>
    private static int payWay;

    private static int controlWay; // 玩家选定的控制方式
    private static int driveView; // 玩家选定的视角
    private static int musicSwitch; // 背景音乐开关
    private static int soundSwitch; // 音效开关

    private static int fluencySwitch; // 手机流畅设置切换

    private static string countCoin; // 账户金币总量
    private static string countN2O; // 账户【氦气】总量

    private static string heroName; // 账户名（封装PlayerPrefs）
    private static string realName; // 真实姓名
    private static string phoneNumber; // 手机号码
    private static int hasPopup; // 是否已经弹出信息录入框
    private static string heroHead; // 角色头像id
    private static string phoneModel;
    private static string firstLaunchTime;
    private static string launchTime;
    private static string signInDataTime; // 签到，0点跨天数判定
    private static int countSignIn; // 签到，签到总数量
    private static int countSigninContinue; // 签到，连续签到次数
    private static int countMedal; // 账户【竞速令】总数
    private static int indexNormalLevelPage; //便于玩家进入游戏后可以直接看到自己曾经通关到哪个章节了。
    private static int indexExamPage;
    private static int indexLevelItem;
    private static int indexCarItem;
    private static int anyRaceLevelPassed; // 是否自由竞速关卡
    /// <summary>
    /// Public, so code that assigns this field directly skips the PlayerPrefs save done by the
    /// MaxRaceLevelPassed setter.
    /// </summary>
    public static int maxRaceLevelPassed;
    private static string chapterNew; // 最近的新章节名
    private static int isDemoLevelFinished; // 是否完成新手引导关

    /// <summary>
    /// KEY is 1 and GRAVITY is 0; DEFAULT aliases KEY, so a fresh install starts on key control.
    /// </summary>
    public enum ControlWayEnum
    {
        KEY = 1,
        GRAVITY = 0,
        DEFAULT = (KEY)
    }

    /// <summary>
    /// STANDARD and DEFAULT are both 1, and OVERLOOK is 0.
    /// </summary>
    public enum DriveViewEnum
    {
        STANDARD = (DEFAULT),
        OVERLOOK = 0,
        DEFAULT = 1
    }

    public enum PayWayEnum
    {
        ON = (DEFAULT),
        OFF = 0,
        DEFAULT = 1
    }

    /// <summary>
    /// ON and DEFAULT are both 1 and OFF is 0; the switches are stored as these ints.
    /// </summary>
    public enum SwitchEnum
    {
        ON = (DEFAULT),
        OFF = 0,
        DEFAULT = 1
    }

    static GameSettings() { }

    /// <summary>
    /// 初始化游戏数据
    /// </summary>
    public static void LoadData()
    {
        // isLoaded is only set after every read and manager Init has finished, so if any step
        // throws, the next call reloads everything from the start.
        if (isLoaded == false)
        {
            UnityEngine.Debug.Log("!! GameSettings LoadData =======初始化游戏数据");
            // Each default applies only when the key has never been saved on this device.
            firstPay = UnityEngine.PlayerPrefs.GetInt("first_pay", (int)PayWayEnum.ON);
            payWay = UnityEngine.PlayerPrefs.GetInt("pay_way", (int)PayWayEnum.OFF);
            dailyCheckinAutoAlert = UnityEngine.PlayerPrefs.GetInt("daily_checkin_auto_alert", (int)SwitchEnum.ON);
            isFirstGame = UnityEngine.PlayerPrefs.GetInt("is_first_game", (int)SwitchEnum.ON);
            // -1 means no real-money purchase has been made; Charged() moves it to 1.
            isCharged = UnityEngine.PlayerPrefs.GetInt("is_charged", -1);
            mainCarId = UnityEngine.PlayerPrefs.GetInt("main_car_id", 0);
            controlWay = UnityEngine.PlayerPrefs.GetInt("control_way", (int)ControlWayEnum.DEFAULT);
            driveView = UnityEngine.PlayerPrefs.GetInt("drive_view", (int)DriveViewEnum.DEFAULT);
            musicSwitch = UnityEngine.PlayerPrefs.GetInt("music_switch", (int)SwitchEnum.ON);
            soundSwitch = UnityEngine.PlayerPrefs.GetInt("sound_switch", (int)SwitchEnum.ON);
            fluencySwitch = UnityEngine.PlayerPrefs.GetInt("fluency_switch", (int)SwitchEnum.OFF);

            heroHead = UnityEngine.PlayerPrefs.GetString("hero_head", "userHead01");
            // Coins and N2O are stored as strings and parsed on every read; fresh balances are
            // 10000 and 5 from GameData.
            countCoin = UnityEngine.PlayerPrefs.GetString("count_coin", GameData.VAL_INIT_COIN.ToString());
            countN2O = UnityEngine.PlayerPrefs.GetString("count_n2o", GameData.VAL_INIT_N2O.ToString());
            // The fallback argument is evaluated on every load, even when a model string is
            // already saved.
            phoneModel = UnityEngine.PlayerPrefs.GetString("phone_model", PlatformUtil.GetPhoneModel());
            // Stays null until something sets FirstLaunchTime, and IsNewUser parses this value.
            firstLaunchTime = UnityEngine.PlayerPrefs.GetString("first_launch_time", null);
            launchTime = UnityEngine.PlayerPrefs.GetString("launch_time", ZERO_TIME);
            signInDataTime = UnityEngine.PlayerPrefs.GetString("signin_date_time", ZERO_TIME);
            countSignIn = UnityEngine.PlayerPrefs.GetInt("count_signin", 0);
            countSigninContinue = UnityEngine.PlayerPrefs.GetInt("count_signin_continue", 0);
            countMedal = UnityEngine.PlayerPrefs.GetInt("count_medal", 0);
            anyRaceLevelPassed = UnityEngine.PlayerPrefs.GetInt("any_race_level_passed", -1);
            // The fallback reads the first entry of LevelInfoData.datas, so that table must hold
            // at least one entry before LoadData runs.
            maxRaceLevelPassed = UnityEngine.PlayerPrefs.GetInt("max_race_level_passed", LevelInfoData.datas[0].GID);
            indexNormalLevelPage = UnityEngine.PlayerPrefs.GetInt("index_level_page", 0);
            indexLevelItem = UnityEngine.PlayerPrefs.GetInt("index_level_item", 0);
            indexExamPage = UnityEngine.PlayerPrefs.GetInt("index_exam_item", 0);
            chapterNew = UnityEngine.PlayerPrefs.GetString("chapter_new", null);
            indexCarItem = UnityEngine.PlayerPrefs.GetInt("index_car_item", 0);
            // Assigned through the property rather than the field, so every load also writes the
            // name back and calls Push_SetUserName.
            HeroName = UnityEngine.PlayerPrefs.GetString("hero_name", PlatformUtil.Instance.Sys_GetModel());
            avatarIndex = UnityEngine.PlayerPrefs.GetInt("avatar_index", 0);
            loginDayCount = UnityEngine.PlayerPrefs.GetInt("login_day_count", 28);
            dailyFreeCoinsCount = UnityEngine.PlayerPrefs.GetInt("daily_free_coins_count", 3);
            isDemoLevelFinished = UnityEngine.PlayerPrefs.GetInt("is_demolevel_finished", -1);
            realName = UnityEngine.PlayerPrefs.GetString("hero_real_name", null);
            phoneNumber = UnityEngine.PlayerPrefs.GetString("hero_phone_number", null);
            hasPopup = UnityEngine.PlayerPrefs.GetInt("hero_has_write", 0);

            // The managers are initialized after every field is filled, so any setting they read
            // is already loaded.
            ShopInfoManager.Init();
            LevelInfoManager.Init();
            CarInfoManager.Init();
            ArchiveInfoManager.Init();

            Constant.OnlineDemoTime = PlatformUtil.GetOnlineDemoTime();
            isLoaded = true;
        }
    }

    public static bool GravitySensorEnable
    {
        get { return gravitySensorEnable; }
        set { gravitySensorEnable = value; }
    }

    /// <summary>
    /// Only moves the flag from false to true: once any nonzero acceleration is seen, it stays
    /// enabled for the rest of the run.
    /// </summary>
    public static void CheckGravitySensor()
    {
        if (GravitySensorEnable == false)
        {
            UnityEngine.Vector3 acceleration = new UnityEngine.Vector3(0.0f, 0.0f, 0.0f);
            // Uses an exact comparison, so a reading of exactly (0,0,0) leaves the sensor marked
            // unavailable.
            if (acceleration.Equals(UnityEngine.Input.acceleration) == false)
            {
                GravitySensorEnable = true;
            }
        }
    }

    public static int LoginDayCount
    {
        get { return loginDayCount; }
        set
        {
            loginDayCount = value;
            UnityEngine.PlayerPrefs.SetInt("login_day_count", loginDayCount);
        }
    }

    public static int DailyFreeCoinsCount
    {
        get { return dailyFreeCoinsCount; }
        set
        {
            dailyFreeCoinsCount = value;
            UnityEngine.PlayerPrefs.SetInt("daily_free_coins_count", dailyFreeCoinsCount);
        }
    }

    public static int AvatarIndex
    {
        get { return avatarIndex; }
        set
        {
            avatarIndex = value;
            UnityEngine.PlayerPrefs.SetInt("avatar_index", avatarIndex);
        }
    }

    public static int DailyCheckinAutoAlert
    {
        get { return dailyCheckinAutoAlert; }
        set
        {
            dailyCheckinAutoAlert = value;
            UnityEngine.PlayerPrefs.SetInt("daily_checkin_auto_alert", dailyCheckinAutoAlert);
        }
    }

    public static int FirstPay
    {
        get { return firstPay; }
        set
        {
            firstPay = value;
            UnityEngine.PlayerPrefs.SetInt("first_pay", firstPay);
        }
    }

    /// <summary>
    /// FirstPay is loaded as 1 by default; this marks the first-purchase reward as used by storing
    /// -1.
    /// </summary>
    public static void FinishFirstPay()
    {
        FirstPay = -1;
    }

    public static int IsFirstGame
    {
        get { return isFirstGame; }
        set
        {
            isFirstGame = value;
            UnityEngine.PlayerPrefs.SetInt("is_first_game", isFirstGame);
        }
    }

    public static int IsCharged
    {
        get { return isCharged; }
        set
        {
            isCharged = value;
            UnityEngine.PlayerPrefs.SetInt("is_charged", isCharged);
        }
    }

    /// <summary>
    /// Only changes the -1 "never charged" state to 1; any other stored value is left as it is.
    /// </summary>
    public static void Charged()
    {
        if (isCharged == -1)
        {
            IsCharged = 1;
        }
    }

    public static int MainCarId
    {
        get { return mainCarId; }
        set
        {
            mainCarId = value;
            UnityEngine.PlayerPrefs.SetInt("main_car_id", mainCarId);
        }
    }

    public static int PayWay
    {
        get { return payWay; }
        set
        {
            payWay = value;
            UnityEngine.PlayerPrefs.SetInt("pay_way", payWay);
        }
    }

    /// <summary>
    /// While no gravity reading has been seen, a stored GRAVITY (0) choice is replaced with KEY (1)
    /// and saved. If this is read before CheckGravitySensor detects the sensor, the player's
    /// gravity choice is lost for good.
    /// </summary>
    public static int ControlWay
    {
        get
        {
            if (GravitySensorEnable == false && controlWay == (int)ControlWayEnum.GRAVITY)
            {
                controlWay = (int)ControlWayEnum.KEY;
                UnityEngine.PlayerPrefs.SetInt("control_way", controlWay);
            }
            return controlWay;
        }
        set
        {
            controlWay = value;
            UnityEngine.PlayerPrefs.SetInt("control_way", controlWay);
        }
    }

    public static int DriveView
    {
        get { return driveView; }
        set
        {
            driveView = value;
            UnityEngine.PlayerPrefs.SetInt("drive_view", driveView);
        }
    }

    public static int MusicSwitch
    {
        get { return musicSwitch; }
        set
        {
            musicSwitch = value;
            UnityEngine.PlayerPrefs.SetInt("music_switch", musicSwitch);
        }
    }

    public static int SoundSwitch
    {
        get { return soundSwitch; }
        set
        {
            soundSwitch = value;
            UnityEngine.PlayerPrefs.SetInt("sound_switch", soundSwitch);
        }
    }

    public static int FluencySwitch
    {
        get { return fluencySwitch; }
        set
        {
            fluencySwitch = value;
            UnityEngine.PlayerPrefs.SetInt("fluency_switch", fluencySwitch);
        }
    }

    /// <summary>
    /// Parses the cached string on every read; int.Parse throws if it is null (before LoadData) or
    /// not numeric.
    /// </summary>
    public static int CountCoin
    {
        get { return int.Parse(countCoin); }
        set
        {
            countCoin = value.ToString();
            UnityEngine.PlayerPrefs.SetString("count_coin", countCoin);
        }
    }

    /// <summary>
    /// A negative count lowers the balance with no floor check.
    /// </summary>
    public static void AddCountCoin(int count)
    {
        CountCoin = int.Parse(countCoin) + count;
    }

    /// <summary>
    /// Deducts only when the balance covers the full amount: with 100 coins, Sub(150) returns false
    /// and leaves 100, while Sub(40) returns true and leaves 60.
    /// </summary>
    public static bool SubCountCoin(int count)
    {
        if (int.Parse(countCoin) >= count)
        {
            CountCoin = int.Parse(countCoin) - count;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same string-backed storage and parsing rule as CountCoin, under the count_n2o key.
    /// </summary>
    public static int CountN2O
    {
        get { return int.Parse(countN2O); }
        set
        {
            countN2O = value.ToString();
            UnityEngine.PlayerPrefs.SetString("count_n2o", countN2O);
        }
    }

    public static void AddCountN2O(int count)
    {
        CountN2O = int.Parse(countN2O) + count;
    }

    /// <summary>
    /// Same rule as SubCountCoin: with 3 N2O, Sub(5) returns false and leaves 3, while Sub(2)
    /// leaves 1.
    /// </summary>
    public static bool SubCountN2O(int count)
    {
        if (int.Parse(countN2O) >= count)
        {
            CountN2O = int.Parse(countN2O) - count;
            return true;
        }
        return false;
    }

    /// <summary>
    /// Besides saving the name, the setter pushes it through PlatformUtil.Push_SetUserName.
    /// </summary>
    public static string HeroName
    {
        get { return heroName; }
        set
        {
            heroName = value;
            UnityEngine.PlayerPrefs.SetString("hero_name", heroName);
            PlatformUtil.Instance.Push_SetUserName(HeroName);
        }
    }

    public static string RealName
    {
        get { return realName; }
        set
        {
            realName = value;
            UnityEngine.PlayerPrefs.SetString("hero_real_name", realName);
        }
    }

    public static string PhoneNumber
    {
        get { return phoneNumber; }
        set
        {
            phoneNumber = value;
            UnityEngine.PlayerPrefs.SetString("hero_phone_number", phoneNumber);
        }
    }

    public static int HasPopup
    {
        get { return hasPopup; }
        set
        {
            hasPopup = value;
            UnityEngine.PlayerPrefs.SetInt("hero_has_write", hasPopup);
        }
    }

    public static string HeroHead
    {
        get { return heroHead; }
        set
        {
            heroHead = value;
            UnityEngine.PlayerPrefs.SetString("hero_head", heroHead);
        }
    }

    public static string PhoneModel
    {
        get { return phoneModel; }
        set 
        { 
            phoneModel = value;
            UnityEngine.PlayerPrefs.SetString("phone_model", phoneModel);
        }
    }

    public static string FirstLaunchTime
    {
        get { return firstLaunchTime; }
        set
        {
            firstLaunchTime = value;
            UnityEngine.PlayerPrefs.SetString("first_launch_time", firstLaunchTime);
        }
    }


    public static string LaunchTime
    {
        get { return launchTime; }
        set
        {
            launchTime = value;
            UnityEngine.PlayerPrefs.SetString("launch_time", launchTime);
        }
    }

    public static string SignInDataTime
    {
        get { return signInDataTime; }
        set 
        { 
            signInDataTime = value;
            UnityEngine.PlayerPrefs.SetString("signin_date_time", signInDataTime);
        }
    }

    public static int CountSignIn
    {
        get { return countSignIn; }
        set
        {
            countSignIn = value;
            UnityEngine.PlayerPrefs.SetInt("count_signin", countSignIn);
        }
    }

    public static int CountSigninContinue
    {
        get { return countSigninContinue; }
        set
        {
            countSigninContinue = value;
            UnityEngine.PlayerPrefs.SetInt("count_signin_continue", countSigninContinue);
        }
    }

    public static int CountMedal
    {
        get { return countMedal; }
        set
        {
            countMedal = value;
            UnityEngine.PlayerPrefs.SetInt("count_medal", countMedal);
        }
    }

    /// <summary>
    /// Adds the amount to the field, then assigns through the property so the new total is saved.
    /// </summary>
    public static void AddCountMedal(int count)
    {
        countMedal += count;
        CountMedal = countMedal;
    }

    /// <summary>
    /// An alias for IndexNormalLevelPage: both read and write the same field and the same
    /// index_level_page key.
    /// </summary>
    public static int IndexLevelPage
    {
        get
        {
            return IndexNormalLevelPage;
        }
        set
        {
            IndexNormalLevelPage = value;
        }
    }

    public static int IndexNormalLevelPage
    {
        get
        {
            return indexNormalLevelPage;
        }
        set
        {
            indexNormalLevelPage = value;
            UnityEngine.PlayerPrefs.SetInt("index_level_page", indexNormalLevelPage);
        }
    }


    public static int IndexExamPage
    {
        get
        {
            return indexExamPage;
        }
        set 
        { 
            indexExamPage = value;
            UnityEngine.PlayerPrefs.SetInt("index_exam_item", indexExamPage);
        }
    }

    /// <summary>
    /// Wraps forward within the exam chapter's level count: with 4 levels, index 3 becomes 4 and is
    /// then reset to 0. Each assignment is saved, so the key is written twice when it wraps.
    /// </summary>
    public static void AddIndexExamPage()
    {
        IndexExamPage++;
        if (IndexExamPage >= LevelInfoManager.GetExamChapter().LevelInfos.Count)
        {
            IndexExamPage = 0;
        }
    }

    /// <summary>
    /// Wraps backward: index 0 becomes -1 and is then set to count-1, the last exam level.
    /// </summary>
    public static void SubIndexExamPage()
    {
        IndexExamPage--;
        if (IndexExamPage < 0)
        {
            IndexExamPage = LevelInfoManager.GetExamChapter().LevelInfos.Count-1;
        }
    }

    /// <summary>
    /// Cycles through a fixed range of 0 to 8 that does not depend on any chapter count; 8 becomes
    /// 9 and is then reset to 0.
    /// </summary>
    public static void AddIndexLevelPage()
    {
        IndexLevelPage++;
        if (IndexLevelPage >= 9)
        {
            IndexLevelPage = 0;
        }
    }

    /// <summary>
    /// 0 becomes -1 and then wraps to 8.
    /// </summary>
    public static void SubIndexLevelPage()
    {
        IndexLevelPage--;
        if (IndexLevelPage < 0)
        {
            IndexLevelPage = 8;
        }
    }

    public static int IndexLevelItem
    {
        get { return indexLevelItem; }
        set
        {
            indexLevelItem = value;
            UnityEngine.PlayerPrefs.SetInt("index_level_item", indexLevelItem);
        }
    }

    public static int IndexCarItem
    {
        get { return indexCarItem; }
        set
        {
            indexCarItem = value;
            UnityEngine.PlayerPrefs.SetInt("index_car_item", indexCarItem);
        }
    }

    /// <summary>
    /// A missing key reads as 1, so a level counts as new unless its flag was explicitly saved as
    /// -1; any other stored value also returns true.
    /// </summary>
    public static bool GetLevelNew(LevelInfo info)
    {
        int result = UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyLevelNew(info.Id), 1);
        if (result == 1)
        {
            return true;
        }
        if (result == -1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Same tri-state rule for the new-unlock marker that SetLevelNewUnlock writes as 1 or -1.
    /// </summary>
    public static bool GetLevelNewUnlock(LevelInfo info)
    {
        int result = UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyLevelNewUnlock(info.Id), 1);
        if (result == 1)
        {
            return true;
        }
        if (result == -1)
        {
            return false;
        }
        return true;
    }

    public static void SetLevelNewUnlock(LevelInfo info, bool truth)
    {
        if (truth)
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyLevelNewUnlock(info.Id), -1);
        }
    }

    public static int AnyRaceLevelPassed
    {
        get { return anyRaceLevelPassed; }
        set
        {
            anyRaceLevelPassed = value;
            UnityEngine.PlayerPrefs.SetInt("any_race_level_passed", anyRaceLevelPassed);
        }
    }

    public static int MaxRaceLevelPassed
    {
        get { return maxRaceLevelPassed; }
        set
        {
            maxRaceLevelPassed = value;
            UnityEngine.PlayerPrefs.SetInt("max_race_level_passed", maxRaceLevelPassed);
        }
    }

    /// <summary>
    /// The result comes only from the stored per-level flag: a missing key means locked, and only
    /// -1 means unlocked.
    /// </summary>
    public static bool GetLevelLocked(LevelInfo info, string belongPre, bool isLockedPre)
    {
        int result = UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyLevelLocked(info.Id), 1);
        if (result == 1)
        {
            return true;
        }
        if (result == -1)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Chapters follow the same rule: locked unless their flag was saved as -1.
    /// </summary>
    public static bool GetChapterLocked(ChapterInfo info)
    {
        int result = UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyChapterLocked(info.Id), 1);
        if (result == 1)
        {
            return true;
        }
        if (result == -1)
        {
            return false;
        }
        return true;
    }

    public static string ChapterNew
    {
        get { return chapterNew; }
        set 
        { 
            chapterNew = value;
            UnityEngine.PlayerPrefs.SetString("chapter_new", chapterNew);
        }
    }

    /// <summary>
    /// Returns 0, the first paint, when no index has been saved for the car.
    /// </summary>
    public static int GetIndexCarPaint(CarInfo info)
    {
        return UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyCarPaintIndex(info.Id), 0);
    }

    public static void SetIndexCarPaint(CarInfo info, int index)
    {
        UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyCarPaintIndex(info.Id), index);
    }

    /// <summary>
    /// Stores 1 for locked and -1 for unlocked, matching the tri-state readers.
    /// </summary>
    public static void SetCarLocked(CarInfo info, bool truth)
    {
        if (truth)
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyCarLocked(info.Id), -1);
        }
    }

    public static void UnlockCar(CarInfo info)
    {
        SetCarLocked(info, false);
    }

    /// <summary>
    /// A paint whose info is not IsLocked is always unlocked; otherwise the stored flag decides,
    /// with a missing key meaning locked.
    /// </summary>
    public static bool GetPaintLocked(PaintInfo info)
    {
        if (info.IsLocked)
        {
            int result = UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyCarPaintLocked(info.Id), 1);
            if (result == 1)
            {
                return true;
            }
            if (result == -1)
            {
                return false;
            }
            return true;
        }
        return false;
    }

    // 关卡战绩
    public static int GetLevelPlayCount(int levelId)
    {
        return UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyLevelPlayCount(levelId), 0);
    }

    // 格式化关卡战绩尝试次数显示
    public static string GetLevelPlayCountFormat(int levelId)
    {
        int playCount = GetLevelPlayCount(levelId);
        int num = 0;
        if (playCount <= 5)
        {
            num = playCount;
        }
        else if (playCount <= 10)
        {
            num = 10;
        }
        else if (playCount <= 30)
        {
            num = 20;
        }
        else
        {
            num = 30;
        }
        return Utils.FormatDoubleDigit(num);
    }

    public static void SetLevelPlayCount(int levelId, int count)
    {
        UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyLevelPlayCount(levelId), count);
    }

    /// <summary>
    /// A read-modify-write on PlayerPrefs; a level with no saved count goes from 0 to 1.
    /// </summary>
    public static void AddLevelPlayCount(int levelId)
    {
        SetLevelPlayCount(levelId, GetLevelPlayCount(levelId) + 1);
    }

    /// <summary>
    /// Returns -1 when nothing has been saved; SetLevelFirstPass stores 1 or -1.
    /// </summary>
    public static int GetLevelFirstPass(int levelId)
    {
        return UnityEngine.PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
    }

    public static void SetLevelFirstPass(int levelId, bool truth)
    {
        if (truth)
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), 1);
        }
        else
        {
            UnityEngine.PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(levelId), -1);
        }
    }

    /// <summary>
    /// Like the two ad counters below, this is read from and written to PlayerPrefs on each access
    /// without caching, and reads 0 when never set.
    /// </summary>
    public static int IsRated
    {
        get { return UnityEngine.PlayerPrefs.GetInt("is_rated"); }
        set { UnityEngine.PlayerPrefs.SetInt("is_rated", value); }
    }

    public static int ProtocolVer
    {
        get { return protocolVer; }
    }

    public static int VideoAdsCount
    {
        get { return UnityEngine.PlayerPrefs.GetInt("video_ads_shown_count"); }
        set { UnityEngine.PlayerPrefs.SetInt("video_ads_shown_count", value); }
    }

    public static int GiftAdsCount
    {
        get { return UnityEngine.PlayerPrefs.GetInt("gift_ads_shown_count"); }
        set { UnityEngine.PlayerPrefs.SetInt("gift_ads_shown_count", value); }
    }

    /// <summary>
    /// Gets the number of seconds elapsed since DateTime's zero tick, in local time, and compares
    /// it with FirstLaunchTime, which must be stored in that same unit as a numeric string. The
    /// result is true within 86400 seconds (one day) of the first launch; double.Parse throws if
    /// FirstLaunchTime is null.
    /// </summary>
    public static bool IsNewUser()
    {
        System.TimeSpan span = new System.TimeSpan(System.DateTime.Now.Ticks);
        return (span.TotalSeconds - double.Parse(GameSettings.FirstLaunchTime) <= 86400d);
    }

    /// <summary>
    /// True when the first level has a record time above zero or the saved flag is positive; the
    /// loaded default of -1 counts as not finished. The setter stores 1 or 0, but setting false
    /// cannot turn the getter false while a record time exists.
    /// </summary>
    public static bool IsDemoLevelFinished
    {
        get
        {
            if (LevelInfoData.datas[0].RecordTime > 0f)
            {
                return true;
            }
            if (isDemoLevelFinished > 0)
            {
                return true;
            }
            return false;
        }
        set
        {
            isDemoLevelFinished = value ? 1 : 0;
            UnityEngine.PlayerPrefs.SetInt("is_demolevel_finished", isDemoLevelFinished);
        }
    }
}
