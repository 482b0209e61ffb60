/*
 * Collects analytics event ids and label format strings, and forwards every send to PlatformUtil
 * through thin static wrappers. Most Check methods report a milestone once per PlayerPrefs store:
 * a flag key reads as 1 until the first call sets it to -1 and sends the event. Load timing is
 * shared through the static timeBegin: a click method records the start each time it runs, and the
 * matching first-arrival method turns the gap into a two-digit seconds label via GetLoadTime, so
 * the click must come first. FormatFPS buckets frame rates into levels 2 to 8.
 */
using UnityEngine;
using fastJSON;
using System.Runtime.InteropServices;

public class UMengConstant {


    //===========================正常事件===========================//
    //购买
    public const string EVENT_ID_PAY = "Pay";
    /// <summary>
    /// Each VAL_ constant is a label, not an event id; labels with {n} placeholders must go through
    /// string.Format before OnEvent, as the Check methods below do.
    /// </summary>
    public const string VAL_PAY_START = "{0}_PayStart_{1}";
    public const string VAL_PAY_OK = "{0}_PayOK_{1}";
    public const string VAL_PAY_FAILED = "{0}_PayFail_{1}";
    public const string VAL_PAY_CANCEL = "{0}_PayCancel_{1}";

    //购买
    public const string EVENT_ID_BUY = "FirstPay";
    public const string VAL_BUY_OK = "{0}_{1}";
    //兑换
    public const string EVENT_ID_EXCHANGE = "Exchange";

    //初次游玩->加载界面对比时间
    private static double timeBegin = 0;
    /// <summary>
    /// timeBegin and timeEnd hold seconds from TimeSpan(DateTime.Now.Ticks), a count from the start
    /// of the calendar, so only their difference means anything; timeEnd is rewritten by each
    /// GetLoadTime call.
    /// </summary>
    private static double timeEnd = 0;

    //===========================新手流程事件===========================//
    public const string EVENT_ID_STEP = "Step";
    /// <summary>
    /// Step labels begin with a two-digit number that rises along the listed flow, so sorted as
    /// text they fall in flow order; the _TIME ones take GetLoadTime's output, as in "33-Level_08".
    /// </summary>
    public const string VAL_STEP_START = "10-Start";                    	//1.进入游戏
    public const string VAL_STEP_IDLE = "20-Idle";                      	//2.第一次游戏主界面
    public const string VAL_STEP_SCENE_START = "31-Level_Start";        	//3.开始关卡加载
    public const string VAL_STEP_SCENE_END = "32-Level_End";            	//4.开始关卡加载完毕
    public const string VAL_STEP_SCENE_TIME = "33-Level_{0}";				//5.开始关卡耗时
    public const string VAL_STEP_CAR_START = "41-Car_Start";             	//6.开始车辆加载
    public const string VAL_STEP_CAR_END = "42-Car_End";                 	//7.开始关卡车辆完毕
    public const string VAL_STEP_CAR_TIME = "43-Car_{0}";					//8.开始关卡车辆加载耗时
    public const string VAL_STEP_LOAD_START = "51-Load_Start";				//9.开始开场动画加载
    public const string VAL_STEP_LOAD_END = "52-Load_End";					//10.开始开场动画加载完毕
    public const string VAL_STEP_LOAD_TIME = "53-Load_{0}";					//11.开始开场动画加载完毕
    public const string VAL_STEP_RACE_LOAD = "60-Race_Start";				//12.点击开始
    public const string VAL_STEP_RACE_INTO = "61-Race_Into";				//13.点击开始后加载战斗场景前的等待
    public const string VAL_STEP_RACE_INTO_TIME = "62-Race_Into_{0}";		//14.显示开始-战斗场景加载完毕
    public const string VAL_STEP_RACE_START = "63-Run_Start";				//15.开始战斗
    public const string VAL_STEP_RACE_END = "64-Run_End";					//16.结束战斗
    public const string VAL_STEP_RACE_PLAY_LEVEL = "71-Play_{0}";			//17.第一次战斗关卡id的上报

    //===========================关卡相关事件===========================//
    public const string EVENT_ID_PASS = "Pass";                         	//1.进入关卡
    /// <summary>
    /// Pass labels put the level id in {0}; VAL_PASS_RACE_STAR with "05" and 3 gives "05_Star3".
    /// </summary>
    public const string VAL_PASS_RACE_INTO = "{0}_Play";                	//进入
    public const string VAL_PASS_RACE_PASS = "{0}_Pass";                	//过关
    public const string VAL_PASS_RACE_PASS_COUNT = "{0}_PASS_{1}";      	//过关
    public const string VAL_PASS_RACE_STAR = "{0}_Star{1}";             	//过关星级
    public const string VAL_PASS_RACE_PASS_CNT = "{0}_PassCnt";         	//过关次数
    public const string VAL_PASS_RACE_FAIL_CNT = "{0}_FailCnt";         	//失败次数
    public const string VAL_PASS_RACE_PLAY = "Race_{0}_Play";           	//关卡进入统计

    //===========================界面流程事件===========================//
    public const string EVENT_ID_VISIT = "Visit";
    public const string VAL_VISIT_START = "Start";                      	//第一次打开游戏主界面
    public const string VAL_VISIT_IDLE = "Idle";                        	//第一次打开游戏主界面
    public const string VAL_VISIT_BUY = "Buy";                          	//购买页
    public const string VAL_VISIT_SETUP = "Setup";                      	//设置页
    public const string VAL_VISIT_ABOUT = "About";                      	//关于页
    public const string VAL_VISIT_RANK = "Rank";                           //排行榜页
    public const string VAL_VISIT_HELP = "Help";                        	//游戏帮助
    public const string VAL_VISIT_FEEDBACK = "Feedback";                //游戏反馈
    public const string VAL_VISIT_PERSON = "Person";                    	//个性化
    public const string VAL_VISIT_HEAD = "Head";                        	//个性化
    public const string VAL_VISIT_NAME = "Name";                        	//个性化
    public const string VAL_VISIT_SERVICE = "Service";                  	//服务
    public const string VAL_VISIT_GARAGE = "Garage";                     	//车库
    public const string VAL_VISIT_EXAM = "Exam";                        	//考试
    public const string VAL_VISIT_LEVEL = "Level";                      	//进入队长
    public const string VAL_VISIT_N2O = "N2O";                          	//进入N2协议
    public const string VAL_VISIT_COIN = "COIN";                        	//进入退赛执照
    public const string VAL_VISIT_CAR_UP = "CarUp";                     	//表示进入车况下次跑车之前
    public const string VAL_VISIT_CAR_COLOR = "CarColor";               	//表示进入车漆
    public const string VAL_VISIT_SWITCH = "Switch";                    	//表示进入分配权限
    public const string VAL_VISIT_N2O_USE = "N2OUse";                   	//表示进入氮气（教程中）使用
    public const string VAL_VISIT_CONTROL = "Control";                  	//表示验证切换操作（教程中）
    public const string VAL_VISIT_DRIFT = "Drift";                      	//表示第一次漂移
    public const string VAL_VISIT_VIEW = "View";                        	//表示第切换视角
    public const string VAL_VISIT_PAUSE = "Pause";                      	//表示第一次暂停（游戏开始后，用来验证暂停功能有没有被玩家误用或用来判断玩家水平）
    public const string VAL_VISIT_CHECKIN = "Checkin";					//签到

    //===========================个人化===========================//
    public const string EVENT_ID_CAR_USE = "CarUse";                    	//使用车辆 
    /// <summary>
    /// Several labels share the bare "{0}_{1}" shape and differ only in the event id they are sent
    /// with, so the same label text can appear under different events.
    /// </summary>
    public const string VAL_CAR_USE_RACE = "{0}_{1}";                   	//使用车辆 如果是跑车是id_使用，不是的话为id_买了的

    public const string EVENT_ID_CAR_PAINT = "Color";                   	//颜色 
    public const string VAL_CAR_PAINT_BUY = "{0}_{1}";                  	//颜色 id_xx 为购买

    public const string EVENT_ID_TOOL = "Tool";                         	//氮气需求
    public const string VAL_TOOL_N2O = "{0}_N2_{1}";                    	//钥匙名称_N2O_购买次数  type为

    //===========================崩溃===========================//
    public const string EVENT_ID_CRUSH = "Crash";                       	//崩溃的事件
    public const string VAL_CRUSH = "{0}_Crash_{1}";                    	//记录 第i次碰撞（碰撞是跳出太空的被记录为：关卡id_Crash_i） i>=0

    //===========================设备性能===========================//
    public const string EVENT_ID_DRIVE = "Drive";                       	//机器性能
    public const string VAL_DRIVE_GS = "{0}_GS";                        	//获取录制视频中的最低帧数并记录（60fps以下的数据，小于60的每2个数记录一个数 小于8记录为8fps）
    public const string VAL_DRIVE_TS = "{0}_TS";                        	//获取录制视频中的平均帧数记录
    public const string VAL_DRIVE_NEAR = "{0}_Near";                    	//记录关卡播放记录或再次播放记录
    public const string VAL_DRIVE_FAR = "{0}_Far";                      	//记录退赛后紧接着推出的记录
    public const string VAL_FIRST_GS = "20001_FGS";                     	//记录第一次录制过程中采集数据的最小值
    public const string VAL_FIRST_TS = "20001_FTS";                     	//记录第一次录制过程中采集数据的平均值

    //===========================入围赛===========================//
    public const string EVENT_ID_JOINR = "JoinR";                       	//入围赛统计  gid_顺序
    /// <summary>
    /// The D2 padding applies only to an integral argument: 7 gives "07_...", while a string
    /// argument is written unchanged.
    /// </summary>
    public const string VAL_JOINR = "{0:D2}_{1}";                       	//入围赛统计  gid_顺序

    //===========================头像===========================//
    public const string EVENT_ID_HEAD = "Head";                         	//头像统计 id为PS43中对应的图片序号

    //===========================赛道FPS===========================//
    public const string EVENT_ID_FPS = "FPSR";                          	//入围赛统计  化到8个级别上 5-2
    public const string VAL_FPS_RACE = "{0}_FPS_{1}_{2}";               	//入围赛统计 关卡id_FPS_MinFps_AverageFps
    /// <summary>
    /// Unlike VAL_FPS_RACE this label has no level-id slot, though both take three arguments.
    /// </summary>
    public const string EVENT_ID_FPSC = "FPSC";                         	//入围赛统计  化到8个级别上 5-2
    public const string VAL_FPS_RACEC = "FPS_{0}_{1}_{2}";              	//入围赛统计 FPS_MinFps_AverageFps

    //===========================通关率===========================//
    public const string EVENT_ID_RANK = "Rank";                         	//通关率统计
    public const string VAL_RANK_RACE = "{0}_{1}";                      	//通关率统计

    //===========================金手指===========================//
    public const string EVENT_ID_CRACK = "Crack";                       	//金手指统计

    //===========================支付失败数据===========================//
    public const string EVENT_ID_PAY_FAIL = "PayFail_{0}";              	//格式：渠道_产品名 

    //===========================需要远程控制开关的变量===========================//

    //是否弹出游戏是否保护提示框
    public const bool DEFAULT_SWITCH_PROTECT = true;
    /// <summary>
    /// ONLINE_CONFIG_ keys are looked up through GetConfigParams, which returns a string; turning
    /// it into a bool and falling back to a DEFAULT_SWITCH_ value is left to callers.
    /// </summary>
    public const string ONLINE_CONFIG_SWITCH_PROTECT = "switch_protect";

    //首次启动界面是否显示礼包
    public const bool DEFAULT_SWITCH_SHOW_GIFT_START = false;
    public const string ONLINE_CONFIG_SWITCH_SHOW_GIFT_START = "switch_gift_start";

    //远程关闭游戏内所有提示
    public const string ONLINE_CONFIG_SWITCH_DEMO = "switch_demo";

    //===========================支付渠道次数统计===========================//
    public const string EVENT_ID_ALIPAY_COUNT = "PayCHNL_AL";                      	//支付宝
    public const string EVENT_ID_WX_COUNT = "PayCHNL_WX";                          	//微信

    //===========================需要兼容7.8的版本===========================//
    private const int FPS_MAX = 8;
    /// <summary>
    /// ConvertFPS clamps its level into FPS_MIN..FPS_MAX, that is 2 to 8.
    /// </summary>
    private const int FPS_MIN = 2;

    //===============================================================//
    public const string EVENT_ID_CHECKIN = "CheckIn";                              	//签到
    public const string VAL_CHECKIN_DAY = "{0}_{1}";                              	//第几天

    //附加参数key
    public enum TriggerEnum {
        /// <summary>
        /// Bonus takes trigger as an int, so a member of this enum must be cast, e.g.
        /// (int)TriggerEnum.Treasure is 2.
        /// </summary>
        System = 1,        //系统赠送
        Treasure = 2,    //银箱子
    }

    //计费
    public static void OnEvent(string eventId, string label) {
        // Every wrapper below passes its arguments straight to the PlatformUtil method of the same
        // name with no checks, so null or unformatted labels reach the platform as given.
        PlatformUtil.OnEvent(eventId, label);
    }

    //开始关卡
    public static void StartLevel(string level) {
        PlatformUtil.StartLevel(level);
    }

    //失败关卡
    public static void FailLevel(string level) {
        PlatformUtil.FailLevel(level);
    }

    //结束关卡
    public static void FinishLevel(string level) {
        PlatformUtil.FinishLevel(level);
    }

    //设置玩家等级
    public static void SetPlayerLevel(int level) {
        PlatformUtil.SetPlayerLevel(level);
    }

    //付费
    public static void Pay(double money, double coin) {
        PlatformUtil.Pay(money, coin);
    }

    //付费金币消耗信息
    public static void Pay(double money, string item, int number, double price) {
        PlatformUtil.Pay(money, item, number, price);
    }

    //购买
    public static void Buy(string item, int number, double price) {
        PlatformUtil.Buy(item, number, price);
    }

    //使用
    public static void Use(string item, int number, double price) {
        PlatformUtil.Use(item, number, price);
    }

    //赠送
    public static void Bonus(string item, int num, double price, int trigger) {
        PlatformUtil.Bonus(item, num, price, trigger);
    }

    //应用程序恢复
    public static void Resume() {
        PlatformUtil.Resume();
    }

    //应用程序暂停
    public static void Pause() {
        PlatformUtil.Pause();
    }

    //立即发送缓存的自定义事件数据
    public static void FlushData() {
        PlatformUtil.FlushData();
    }

    //获取配置参数
    public static string GetConfigParams(string key, bool appendChannel) {
        return PlatformUtil.GetConfigParams(key, appendChannel);
    }

    #region 友盟统计---新手流程---事件
    /// <summary>
    /// Resets timeBegin on every call, but sends the start step and start visit only while the
    /// launch flag is still unset.
    /// </summary>
    public static void CheckFirstLaunch() {
        timeBegin = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        // GetInt returns 1 for an absent key, and -1 is written before sending, so a second call
        // in the same session never resends; the stored -1 persists only once Unity writes
        // PlayerPrefs, on quit or PlayerPrefs.Save.
        if (PlayerPrefs.GetInt("is_first_launch", 1) == 1) {
            PlayerPrefs.SetInt("is_first_launch", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_START);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_START);
        }
    }
    public static void CheckFirstMainView() {
        if (PlayerPrefs.GetInt("is_first_main_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_main_view", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_IDLE);
        }
    }
    /// <summary>
    /// Uses a key separate from CheckFirstMainView, so the main-view step event and visit event are
    /// each sent once independently.
    /// </summary>
    public static void CheckFirstVisitMainView() {
        if (PlayerPrefs.GetInt("is_first_visit_main_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_visit_main_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_IDLE);
        }
    }
    public static void CheckFirstIntoAlipay() {
        if (PlayerPrefs.GetInt("is_first_alipay", 1) == 1) {
            PlayerPrefs.SetInt("is_first_alipay", -1);
            // The label is the channel id from PlatformUtil.Instance rather than a constant; the
            // event id marks the payment channel.
            OnEvent(EVENT_ID_ALIPAY_COUNT, PlatformUtil.Instance.Pay_GetUMengChannelID());
        }
    }
    public static void CheckFirstIntoWX() {
        if (PlayerPrefs.GetInt("is_first_weixin", 1) == 1) {
            PlayerPrefs.SetInt("is_first_weixin", -1);
            // Keeps its own flag key, so each payment channel's first entry is counted once on its
            // own.
            OnEvent(EVENT_ID_WX_COUNT, PlatformUtil.Instance.Pay_GetUMengChannelID());
        }
    }
    public static void CheckFirstSettingView() {
        if (PlayerPrefs.GetInt("is_first_setting_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_setting_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_SETUP);
        }
    }
    public static void CheckFirstPersonalView() {
        if (PlayerPrefs.GetInt("is_first_personal_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_personal_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_PERSON);
        }
    }
    /// <summary>
    /// Counts a head change only when GameSettings.AvatarIndex already differs from headOriginal,
    /// so call it after the new choice is stored; picking the same head sends nothing and leaves
    /// the flag at 1.
    /// </summary>
    public static void CheckFirstPersonalHeadChange(int headOriginal) {
        if (!GameSettings.AvatarIndex.Equals(headOriginal)) {
            if (PlayerPrefs.GetInt("is_first_change_head", 1) == 1) {
                PlayerPrefs.SetInt("is_first_change_head", -1);
                OnEvent(EVENT_ID_VISIT, VAL_VISIT_HEAD);
            }
        }
    }
    /// <summary>
    /// Same rule as the head check, comparing GameSettings.HeroName with nameOriginal by string
    /// Equals, which is case-sensitive.
    /// </summary>
    public static void CheckFirstPersonalNameChange(string nameOriginal) {
        if (!GameSettings.HeroName.Equals(nameOriginal)) {
            if (PlayerPrefs.GetInt("is_first_change_name", 1) == 1) {
                PlayerPrefs.SetInt("is_first_change_name", -1);
                OnEvent(EVENT_ID_VISIT, VAL_VISIT_NAME);
            }
        }
    }
    public static void CheckFirstServiceView() {
        if (PlayerPrefs.GetInt("is_first_service_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_service_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_SERVICE);
        }
    }
    /// <summary>
    /// Unlike the Check methods around it, this has no flag and sends the index as the label on
    /// every call, e.g. index 4 sends "4".
    /// </summary>
    public static void CheckHeadChange(int index) {
        OnEvent(EVENT_ID_HEAD, "" + index);
    }
    public static void CheckFirstHelpView() {
        if (PlayerPrefs.GetInt("is_first_help_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_help_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_HELP);
        }
    }
    public static void CheckFirstAboutView() {
        if (PlayerPrefs.GetInt("is_first_about_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_about_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_ABOUT);
        }
    }
    public static void CheckFirstRankView() {
        if (PlayerPrefs.GetInt("is_first_rank_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_rank_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_RANK);
        }
    }
    public static void CheckFirstFeedbackView() {
        if (PlayerPrefs.GetInt("is_first_feedback_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_feedback_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_FEEDBACK);
        }
    }
    /// <summary>
    /// Each CheckFirstClick method overwrites timeBegin on every call, even after its event has
    /// been sent; only the latest write before the matching arrival method counts.
    /// </summary>
    public static void CheckFirstClickLevel() {
        timeBegin = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_level", 1) == 1) {
            PlayerPrefs.SetInt("is_first_click_level", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_SCENE_START);
        }
    }
    public static void CheckFirstIntoLevel() {
        if (PlayerPrefs.GetInt("is_first_into_level", 1) == 1) {
            PlayerPrefs.SetInt("is_first_into_level", -1);
            // GetLoadTime runs only inside this first-time block, so the level load is timed once;
            // with timeBegin set 7.6 s earlier the second label is "33-Level_08".
            string spendTime = GetLoadTime();
            OnEvent(EVENT_ID_STEP, VAL_STEP_SCENE_END);
            OnEvent(EVENT_ID_STEP, string.Format(VAL_STEP_SCENE_TIME, spendTime));
        }
    }
    public static void CheckFirstClickCar() {
        timeBegin = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_car", 1) == 1) {
            PlayerPrefs.SetInt("is_first_click_car", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_CAR_START);
        }
    }
    /// <summary>
    /// Measures from timeBegin as CheckFirstClickCar left it; if another click method ran in
    /// between, the time counts from that later click instead.
    /// </summary>
    public static void CheckFirstIntoCar() {
        if (PlayerPrefs.GetInt("is_first_into_car", 1) == 1) {
            PlayerPrefs.SetInt("is_first_into_car", -1);
            string spendTime = GetLoadTime();
            OnEvent(EVENT_ID_STEP, VAL_STEP_CAR_END);
            OnEvent(EVENT_ID_STEP, string.Format(VAL_STEP_CAR_TIME, spendTime));
        }
    }
    public static void CheckFirstClickLoading() {
        timeBegin = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_load", 1) == 1) {
            PlayerPrefs.SetInt("is_first_click_load", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_LOAD_START);
        }
    }
    /// <summary>
    /// Times from the last timeBegin write, normally CheckFirstClickLoading, and sends the end step
    /// before the time label.
    /// </summary>
    public static void CheckFirstIntoLoading() {
        if (PlayerPrefs.GetInt("is_first_into_load", 1) == 1) {
            PlayerPrefs.SetInt("is_first_into_load", -1);
            string spendTime = GetLoadTime();
            OnEvent(EVENT_ID_STEP, VAL_STEP_LOAD_END);
            OnEvent(EVENT_ID_STEP, string.Format(VAL_STEP_LOAD_TIME, spendTime));
        }
    }
    public static void CheckFirstGarageView() {
        if (PlayerPrefs.GetInt("is_first_garage_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_garage_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_GARAGE);
        }
    }
    public static void CheckFirstExamView() {
        if (PlayerPrefs.GetInt("is_first_exam_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_exam_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_EXAM);
        }
    }
    public static void CheckFirstLevelView() {
        if (PlayerPrefs.GetInt("is_first_level_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_level_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_LEVEL);
        }
    }
    public static void CheckFirstN2OView() {
        if (PlayerPrefs.GetInt("is_first_n2o_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_n2o_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_N2O);
        }
    }
    public static void CheckFirstCoinView() {
        if (PlayerPrefs.GetInt("is_first_coin_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_coin_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_COIN);
        }
    }
    public static void CheckFirstCarUpView() {
        if (PlayerPrefs.GetInt("is_first_car_up_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_car_up_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_CAR_UP);
        }
    }
    /// <summary>
    /// The flag key here is is_first_color; changing it leaves stored flags unmatched, so the event
    /// would be sent again.
    /// </summary>
    public static void CheckFirstCarPaintView() {
        if (PlayerPrefs.GetInt("is_first_color", 1) == 1) {
            PlayerPrefs.SetInt("is_first_color", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_CAR_COLOR);
        }
    }
    public static void CheckFirstSwitch() {
        if (PlayerPrefs.GetInt("is_first_switch", 1) == 1) {
            PlayerPrefs.SetInt("is_first_switch", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_SWITCH);
        }
    }
    /// <summary>
    /// Starts the timer read by CheckFirstClickStartRace.
    /// </summary>
    public static void CheckFirstClickStart() {
        timeBegin = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        if (PlayerPrefs.GetInt("is_first_click_start", 1) == 1) {
            PlayerPrefs.SetInt("is_first_click_start", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_RACE_LOAD);
        }
    }
    /// <summary>
    /// Measures from timeBegin as last set, normally by CheckFirstClickStart, and sends the into
    /// step with its wait time.
    /// </summary>
    public static void CheckFirstClickStartRace() {
        if (PlayerPrefs.GetInt("is_first_click_race_start", 1) == 1) {
            PlayerPrefs.SetInt("is_first_click_race_start", -1);
            string spendTime = GetLoadTime();
            OnEvent(EVENT_ID_STEP, VAL_STEP_RACE_INTO);
            OnEvent(EVENT_ID_STEP, string.Format(VAL_STEP_RACE_INTO_TIME, spendTime));
        }
    }
    /// <summary>
    /// The flag key comes from Constant.GetKeyLevelFirstInto(gid), so each level id reports its
    /// first play separately; the key is built once to read and again to write.
    /// </summary>
    public static void CheckPassEventFirstPlay(int gid) {
        if (PlayerPrefs.GetInt(Constant.GetKeyLevelFirstInto(gid), 1) == 1) {
            PlayerPrefs.SetInt(Constant.GetKeyLevelFirstInto(gid), -1);
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_INTO, gid));
        }
    }
    /// <summary>
    /// Sends two labels for a level's first pass, e.g. gid 5 and count "3" give "5_Pass" and
    /// "5_PASS_3"; count is inserted as given.
    /// </summary>
    public static void CheckPassEventFirstPass(int gid, string count) {
        if (PlayerPrefs.GetInt(Constant.GetKeyLevelFirstPass(gid), 1) == 1) {
            PlayerPrefs.SetInt(Constant.GetKeyLevelFirstPass(gid), -1);
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_PASS, gid));
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_PASS_COUNT, gid, count));
        }
    }
    /// <summary>
    /// Two independent flags: the run-start step and the first played level id are each reported
    /// once, so the level label records whichever gid is played first.
    /// </summary>
    public static void CheckFirstIntoRaceAfterAnim(int gid) {
        if (PlayerPrefs.GetInt("is_first_into_race_after_animation", 1) == 1) {
            PlayerPrefs.SetInt("is_first_into_race_after_animation", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_RACE_START);
        }
        if (PlayerPrefs.GetInt("is_first_into_race_play", 1) == 1) {
            PlayerPrefs.SetInt("is_first_into_race_play", -1);
            OnEvent(EVENT_ID_STEP, string.Format(VAL_STEP_RACE_PLAY_LEVEL, gid));
        }
    }
    public static void CheckFirstUseN2O() {
        if (PlayerPrefs.GetInt("is_first_use_n2o", 1) == 1) {
            PlayerPrefs.SetInt("is_first_use_n2o", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_N2O_USE);
        }
    }
    public static void CheckFirstSwitchControl() {
        if (PlayerPrefs.GetInt("is_first_switch_control", 1) == 1) {
            PlayerPrefs.SetInt("is_first_switch_control", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_CONTROL);
        }
    }
    /// <summary>
    /// Read from PlayerPrefs once when the class's static fields are initialized; CheckFirstDrift
    /// then tests this field instead of querying PlayerPrefs, and a later change to the stored key
    /// by other code is not seen in this session.
    /// </summary>
    private static int firstDrift = PlayerPrefs.GetInt("is_first_drift", 1);
    public static void CheckFirstDrift() {
        if (firstDrift == 1) {
            firstDrift = -1;
            PlayerPrefs.SetInt("is_first_drift", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_DRIFT);
        }
    }
    public static void CheckFirstSwitchView() {
        if (PlayerPrefs.GetInt("is_first_switch_view", 1) == 1) {
            PlayerPrefs.SetInt("is_first_switch_view", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_VIEW);
        }
    }
    public static void CheckFirstPause() {
        if (PlayerPrefs.GetInt("is_first_pause", 1) == 1) {
            PlayerPrefs.SetInt("is_first_pause", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_PAUSE);
        }
    }
    public static void CheckFirstCheckin() {
        if (PlayerPrefs.GetInt("is_first_checkin", 1) == 1) {
            PlayerPrefs.SetInt("is_first_checkin", -1);
            OnEvent(EVENT_ID_VISIT, VAL_VISIT_CHECKIN);
        }
    }
    public static void CheckFirstEndRace(int gid) {
        if (PlayerPrefs.GetInt("is_first_end_race", 1) == 1) {
            PlayerPrefs.SetInt("is_first_end_race", -1);
            OnEvent(EVENT_ID_STEP, VAL_STEP_RACE_END);
        }
    }
    #endregion
    #region 友盟统计---关卡相关事件
    /// <summary>
    /// Uses GameSettings' per-level record rather than a PlayerPrefs flag: -1 from
    /// GetLevelFirstPass means not yet passed, and the pass mark is written before the three labels
    /// are sent.
    /// </summary>
    public static void CheckFirstPassRace(LevelInfo levelInfo, int result) {
        if (GameSettings.GetLevelFirstPass(levelInfo.Id) == -1) {
            GameSettings.SetLevelFirstPass(levelInfo.Id, true);
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_PASS, Utils.FormatDoubleDigit(levelInfo.Id)));
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_PASS_COUNT, Utils.FormatDoubleDigit(levelInfo.Id), GameSettings.GetLevelPlayCountFormat(levelInfo.Id)));
            // result fills the star count, so result 3 ends the label in "_Star3"; the id text
            // comes from Utils.FormatDoubleDigit.
            OnEvent(EVENT_ID_PASS, string.Format(VAL_PASS_RACE_STAR, Utils.FormatDoubleDigit(levelInfo.Id), result));
        }
    }
    #endregion

    #region 内部可调接口
    //===========================增加加载时间===========================//
    private static string GetLoadTime() {
        // Returns whole seconds since timeBegin as at least two digits, capped at 99: a gap of 7.6
        // s rounds to 8 and prints "08", 130 s prints "99"; if no launch or click method has set
        // timeBegin it is 0 and the result is "99".
        double timeSpend;
        timeEnd = new System.TimeSpan(System.DateTime.Now.Ticks).TotalSeconds;
        timeSpend = timeEnd - timeBegin;
        if (timeSpend > 99) {
            timeSpend = 99;
        }
        // RoundToInt rounds halves to the even integer, so 2.5 s gives "02".
        return string.Format("{0:D2}", Mathf.RoundToInt((float)timeSpend));
    }

    private static int ConvertFPS(float fps) {
        // The cast applies to fps - 1 before integer division by 5: 30 fps gives 29 / 5 = 5, 60
        // gives 11 and is capped to 8, 5 gives 0 and is raised to 2; 0 fps gives (int)(-1) / 5 =
        // 0, also 2.
        int fpsLevel = (int)(fps - 1) / 5;
        if (fpsLevel > FPS_MAX) {
            return FPS_MAX;
        }
        if (fpsLevel < FPS_MIN) {
            return FPS_MIN;
        }
        return fpsLevel;
    }

    public static string FormatFPS(float minFps, float avgFps) {
        // Both rates go through the same bucketing and join with an underscore, e.g. FormatFPS(24,
        // 45.5f) gives 23 / 5 = 4 and 44 / 5 = 8, so "4_8".
        return string.Format("{0}_{1}", ConvertFPS(minFps), ConvertFPS(avgFps));
    }
    #endregion
}
