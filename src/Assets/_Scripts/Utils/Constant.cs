/*
 * Holds the game's shared constants and a little global state: scene names, tags, prefab paths and
 * lookup keys used as strings elsewhere, plus enums and delegate shapes. Alongside the constants
 * it keeps mutable static fields that outlive scene loads, such as the last and next scene names,
 * screen ratios and the demo and real-pay flags. ReplaceScene and ReplaceSceneWithLoading write
 * the scene-name fields before asking Unity to load a scene, and the OnlineDemoTime setter derives
 * isDemo and isRealPay together from one value. The key builder methods append an id to a fixed
 * prefix, so each level, chapter, car or paint gets its own key.
 */
using System;
using UnityEngine;

/// <summary>
/// Shared UI colours as 8-bit RGBA, where alpha 255 makes each one fully opaque. The fields are
/// static but not readonly, so an assignment anywhere changes the colour for every later reader in
/// the running game.
/// </summary>
public class ColorConst{

	public static Color32 colorYellow = new Color32 (240, 189, 21, 255);
	public static Color32 colorWhite = new Color32 (228, 235, 250, 255);
	public static Color32 colorTypeBlack = new Color32( 42,44,47,255); //231 - 235

}

public static class Constant
{
    // 设计屏幕尺寸，以高度为准
    public const float designWidth = 1920;
    /// <summary>
    /// Together with designWidth this gives a 16:9 reference resolution of 1920 by 1080, against
    /// which the ratio fields further down are measured.
    /// </summary>
    public const float designHeight = 1080;
    
    // 场景相关
    public const String SCENE_NAME_PRELOAD = "PreloadScene";
    /// <summary>
    /// These names go straight to Application.LoadLevel, so each must match a scene name in the
    /// build exactly; SCENE_NAME_LOADING is the intermediate scene that ReplaceSceneWithLoading
    /// always opens.
    /// </summary>
    public const String SCENE_NAME_COMMON = "CommonScene";
    public const String SCENE_NAME_LOADING = "LoadingScene";
    public const String SCENE_NAME_MAIN = "MainScene";
    
    /// <summary>
    /// Uses 1 and -1 instead of 1 and 0, so a zero value, including default(TruthEnum) and an unset
    /// stored int, matches neither member.
    /// </summary>
    public enum TruthEnum
    {
        TRUE = 1, 
        FALSE = -1
    }
    
    /// <summary>
    /// Six levels numbered 0 to 5 in the listed order, so comparing two members as ints follows
    /// that same order.
    /// </summary>
    public enum QualityLevelEnum
    {
        Fastest = 0,
        Fast = 1,
        Simple = 2,
        Good = 3,
        Beautiful = 4,
        Fantastic = 5
    }
    
    // Tag类型		
    public const String TAG_CAMERA_BG = "CameraBG";
    /// <summary>
    /// Tag strings must equal tags defined in the Unity project, since a tag lookup only finds
    /// objects whose tag matches the text exactly.
    /// </summary>
    public const String TAG_SOUND_BACKGROUND = "SoundBackground";
    public const String TAG_SOUND_EFFECT = "SoundEffect";
    
    public const String TAG_TITLE_BAR_INFO = "TitleBarInfo";

    public const String TAG_UI_ROOT = "UIRoot";
    public const String TAG_PANEL_ROOT = "PanelRoot";

    // Tag类型 视图 
    public const String TAG_VIEW_SIGN_IN = "ViewSignIn";
    public const String TAG_VIEW_ABOUT = "ViewAbout";

    // Tag类型 弹窗 
    public const String TAG_DIALOG_ALERT = "DialogAlert";
    public const String TAG_DIALOG_COMMON = "DialogCommon";
    public const String TAG_DIALOG_REPAIR = "DialogRepair";
    public const String TAG_DIALOG_SELL_CAR = "DialogSellCar";
    public const String TAG_DIALOG_SWEEP = "DialogSweep";
    public const String TAG_DIALOG_LOADING = "DialogLoading";
    public const String TAG_DIALOG_AD = "DialogAd";
    public const String TAG_DIALOG_ARCHIVE = "DialogArchive";
    
	// Tag类型 视图 游戏过程中
	public const String TAG_VIEW_HELP = "ViewHelp";
	public const String TAG_VIEW_SETTING = "ViewSetting";
	public const String TAG_VIEW_LEVEL_DETAIL = "ViewLevelDetail";
	public const String TAG_VIEW_PAUSE = "ViewPause";
    public const String TAG_VIEW_STORE = "ViewStore";
    public const String TAG_VIEW_ACTIVITY = "ViewActivity";
    public const String TAG_VIEW_PRECIOUS = "ViewPrecious";
    public const String TAG_VIEW_NEW_STORE = "ViewNewStore";
    public const String TAG_VIEW_FIRST_CONSUMPTION = "ViewFirstConsumption";
    public const String TAG_VIEW_VIP = "ViewVIP";
    public const String TAG_VIEW_GUIDE = "ViewGuide";
    public const String TAG_VIEW_RESULT_AFTER_LOSE = "ViewResultAfterLose";
    public const String TAG_VIEW_CAR_EQUIP = "ViewCarEquip";
    
    

    // Tag类型 其他 
    public const String TAG_ITEM_MASK = "ItemMask";

    public const String TAG_ITEM_GUIDE = "ItemGuide";
    public const String TAG_OBJ_PAY = "ObjPay";
    /// <summary>
    /// The constant name and its text differ: TAG_DIALOG_HINT holds the tag NewDialogHint, matching
    /// the NewDialogHintView dialog class.
    /// </summary>
    public const String TAG_DIALOG_HINT = "NewDialogHint";

    // 加载部分
    public const String RES_VIEW_LEVEL = "Prefab/View/ViewLevel";
    /// <summary>
    /// Prefab paths relative to a load root, written without a file extension; moving or renaming a
    /// prefab means changing its path here too.
    /// </summary>
    public const String RES_VIEW_EXAM = "Prefab/View/ViewExam";
    public const String RES_VIEW_CAR = "Prefab/View/ViewCar";
    public const String RES_VIEW_SIGN_IN = "Prefab/View/ViewSignIn";
    public const String RES_NEW_VIEW_ABOUT = "Prefab/View/NewViewAbout";
    public const String RES_NEW_VIEW_PAUSE = "Prefab/View/NewViewPause";
    public const String RES_VIEW_N2O_PAUSE = "Prefab/View/ViewN2OPause";
    public const String RES_NEW_VIEW_SETTING = "Prefab/View/NewViewSetting";
    public const String RES_VIEW_RESULT = "Prefab/View/NewViewResult";
    public const String RES_VIEW_HELP = "Prefab/View/ViewHelp";
    public const String RES_NEW_VIEW_HELP = "Prefab/View/NewViewHelp";
    public const String RES_VIEW_ONLINE = "Prefab/View/ViewOnline";
    public const String RES_VIEW_AWARD_RANK = "Prefab/View/ViewAwardRank";
    public const String RES_VIEW_AWARD_RANK_ONLINE = "Prefab/View/ViewAwardRankOnline";
    /// <summary>
    /// Unlike its neighbours, this path points into the Race folder rather than View.
    /// </summary>
    public const String RES_VIEW_TUTORIAL = "Prefab/Race/_RaceTutorial";
    
    /// <summary>
    /// Dialog, list item and widget prefabs follow, all under Prefab/Component; RES_DIALOG_INPUT is
    /// the prefab name for the input form dialog.
    /// </summary>
    public const String RES_DIALOG_COMMON = "Prefab/Component/DialogCommon";
    public const String RES_DIALOG_BUYWITHCOIN = "Prefab/Component/DialogBuyWithCoin";
    public const String RES_DIALOG_ARCHIVE = "Prefab/Component/DialogArchivement";
    
    public const String RES_DIALOG_GIFT = "Prefab/Component/DialogGift";
    public const String RES_DIALOG_BIGGIFT = "Prefab/Component/DialogBigGift";
    
    public const String RES_DIALOG_LOADING = "Prefab/Component/DialogLoading";
    public const String RES_DIALOG_RATE = "Prefab/Component/DialogRate";
    public const String RES_DIALOG_STORE = "Prefab/Component/DialogStore";
    public const String RES_DIALOG_INPUT = "Prefab/Component/InputUserInfoCommon";

    public const String RES_ITEM_SIGNIN = "Prefab/Component/ItemSignIn";
    public const String RES_ITEM_TITLE_BAR_INFO = "Prefab/Component/TitleBarInfo";
    public const String RES_ITEM_CHAPTER = "Prefab/Component/ItemChapter";
    public const String RES_ITEM_EXAM = "Prefab/Component/ItemExam";
    public const String RES_NEW_ITEM_LEVEL = "Prefab/Component/NewItemLevel";
    public const String RES_ITEM_AVATAR = "Prefab/Component/ItemAvatar";
    public const String RES_ITEM_AWARD = "Prefab/Component/ItemAward";
    public const String RES_ITEM_PAINT = "Prefab/Component/ItemPaint";
    public const String RES_ITEM_TOAST = "Prefab/Component/ItemToast";
    public const String RES_ITEM_NEW_STORE_GOODS_COIN = "Prefab/Component/ItemNewStoreGoodsCoin";
    public const String RES_ITEM_NEW_STORE_GOODS_N2O = "Prefab/Component/ItemNewStoreGoodsN2O";
    public const String RES_ITEM_ARCHIVEMENT = "Prefab/Component/ItemArchivement";
    public const String RES_ITEM_MARK_CORNER = "Prefab/Component/ItemMarkCorner";
    public const String RES_OBJ_PAY = "Prefab/Component/ObjPay";
    
    public const String RES_ITEM_AWARD_RANK = "Prefab/Component/ItemAwardRank";

    // 游戏内会反复用到的资源
    public const String RES_BASE_CAR = "Prefab/Vehicles/";

    // 一些动画
    public const String ANI_TOAST = "AniItemToast";

    // 所有key
    // 小Key
    public const string KEY_DAILY_CHECKIN_AUTO_ALERT = "daily_checkin_auto_alert";
    /// <summary>
    /// Each string from here on is a lookup key for a stored value; changing the text means values
    /// stored under the old text are no longer found.
    /// </summary>
    public const string AVATAR_INDEX = "avatar_index";
    
    // 签到所有相关
    public const string LOGIN_DAY_COUNT = "login_day_count";
    /// <summary>
    /// Limit values kept next to the keys they pair with: 28 for the login day count and 3 for the
    /// daily free-coin count.
    /// </summary>
    public const int LOGIN_DAY_COUNT_MAX = 28;
    public const string DAILY_FREE_COINS_COUNT = "daily_free_coins_count";
    public const int DAILY_FREE_COINS_COUNT_MAX = 3;

    public const string KEY_IS_DEMOLEVEL_FINISHED = "is_demolevel_finished";

    // Main Key
    public const string KEY_IS_GIFT_GOT = "is_gift_got";
    public const string KEY_FIRST_PAY = "first_pay";
    public const string KEY_IS_FIRST_GAME = "is_first_game";
    public const string KEY_IS_CHARGED = "is_charged";

    // Settings Key
    public const string KEY_CONTROL_WAY = "control_way";
    public const string KEY_PAY_WAY = "pay_way";
    public const string KEY_DRIVE_VIEW = "drive_view";
    public const string KEY_MUSIC_SWITCH = "music_switch";
    public const string KEY_SOUND_SWITCH = "sound_switch";
    public const string KEY_FLUENCY_SWITCH = "fluency_switch";

    // 游戏中Coin N2O,尽量不等新手教程再给，玩家自己找乐。
    public const string KEY_COUNT_COIN = "count_coin";
    public const string KEY_COUNT_N2O = "count_n2o";
    // 英雄信息
    public const string KEY_HERO_NAME = "hero_name";
    public const string KEY_HERO_REAL_NAME = "hero_real_name";
    public const string KEY_HERO_PHONE_NUMBER = "hero_phone_number";
    public const string KEY_HERO_HAS_WRITE = "hero_has_write";
    public const string KEY_HERO_HEAD = "hero_head";
    public const string KEY_PHONE_MODEL = "phone_model";
    
    
    
    // 启动游戏记录
    public const string KEY_FIRST_LAUNCH_TIME = "first_launch_time";
    public const string KEY_LAUNCH_TIME = "launch_time";
    
    // 签到相关记录		
    public const string KEY_SIGNIN_DATE_TIME = "signin_date_time";
    public const string KEY_COUNT_SIGNIN = "count_signin";
    public const string KEY_COUNT_SIGNIN_CONTINUE = "count_signin_continue";

    public const string KEY_COUNT_MEDAL = "count_medal";

    public const string KEY_ANY_RACE_LEVEL_PASSED = "any_race_level_passed";

    /// <summary>
    /// Declared with String rather than string; both name the same type, System.String, so the
    /// constant behaves like its neighbours.
    /// </summary>
    public const String KEY_MAX_RACE_LEVEL_PASSED = "max_race_level_passed";

    // RaceLevel
    public const string KEY_INDEX_LEVEL_PAGE = "index_level_page";
    public const string KEY_INDEX_HELL_LEVEL_PAGE = "index_level_page";
    public const string KEY_INDEX_LEVEL_ITEM = "index_level_item";
    public const string KEY_INDEX_EXAM_ITEM = "index_exam_item";
    // RaceCar
    public const string KEY_INDEX_CAR_CLASS = "index_car_class";
    public const string KEY_INDEX_CAR_ITEM = "index_car_item";
    public const string KEY_MAIN_CAR_ID = "main_car_id";

    public const string KEY_CHAPTER_NEW = "chapter_new";

    public const string KEY_IS_DEAD = "is_dead";

    // Games View
    public const string KEY_IS_FIRST_LAUNCH = "is_first_launch";
    
    // ViewMain
    public const string KEY_IS_FIRST_ALIAPY = "is_first_alipay";
    public const string KEY_IS_FIRST_WX = "is_first_weixin";
    public const string KEY_IS_FIRST_MAIN_VIEW = "is_first_main_view";
    public const string KEY_IS_FIRST_VISIT_MAIN_VIEW = "is_first_visit_main_view";
    public const string KEY_IS_FIRST_ABOUT_VIEW = "is_first_about_view";
    public const string KEY_IS_FIRST_RANK_VIEW = "is_first_rank_view";
    public const string KEY_IS_FIRST_HELP_VIEW = "is_first_help_view";
    public const string KEY_IS_FIRST_FEEDBACK_VIEW = "is_first_feedback_view";
    public const string KEY_IS_FIRST_SETTING_VIEW = "is_first_setting_view";
    
    public const string KEY_IS_FIRST_CLICK_LEVEL = "is_first_click_level";
    public const string KEY_IS_FIRST_CLICK_EXAM = "is_first_click_exam";
    public const string KEY_IS_FIRST_INTO_LEVEL = "is_first_into_level";

    // RaceLevel
    public const string KEY_IS_FIRST_CLICK_CAR = "is_first_click_car";
    public const string KEY_IS_FIRST_INTO_CAR = "is_first_into_car";
    public const string KEY_IS_FIRST_CLICK_LOAD = "is_first_click_load";
    public const string KEY_IS_FIRST_INTO_LOAD = "is_first_into_load";

    // RaceCar
    public const string KEY_IS_FIRST_GARAGE_VIEW = "is_first_garage_view";
    public const string KEY_IS_FIRST_EXAM_VIEW = "is_first_exam_view";
    public const string KEY_IS_FIRST_LEVEL_VIEW = "is_first_level_view";
    public const string KEY_IS_FIRST_N2O_VIEW = "is_first_n2o_view";
    public const string KEY_IS_FIRST_COIN_VIEW = "is_first_coin_view";

    public const string KEY_IS_FIRST_PERSONAL_VIEW = "is_first_personal_view";
    public const string KEY_IS_FIRST_CHANGE_HEAD = "is_first_change_head";
    public const string KEY_IS_FIRST_CHANGE_NAME = "is_first_change_name";
    public const string KEY_IS_FIRST_SERVICE_VIEW = "is_first_service_view";
    public const string KEY_IS_FIRST_COIN_BUY = "is_first_coin_buy";

    // RaceLevel
    public const string KEY_IS_FIRST_CAR_UP_VIEW = "is_first_car_up_view";
    public const string KEY_IS_FIRST_CAR_UP_OK = "is_first_car_up_ok";

    // RaceGameplay
    public const string KEY_IS_FIRST_CLICK_START = "is_first_click_start";
    public const string KEY_IS_FIRST_CLICK_RACE_START = "is_first_click_race_start";
    public const string KEY_IS_FIRST_INTO_RACE_PLAY = "is_first_into_race_play";
    public const string KEY_IS_FIRST_INTO_RACE_BEFORE_ANIMATION = "is_first_into_race_before_animation";
    public const string KEY_IS_FIRST_INTO_RACE_AFTER_ANIMATION = "is_first_into_race_after_animation";
    public const string KEY_IS_FIRST_USE_N2O = "is_first_use_n2o";
    public const string KEY_IS_FIRST_SWITCH_CONTROL = "is_first_switch_control";
    public const string KEY_IS_FIRST_SWITCH_VIEW = "is_first_switch_view";
    public const string KEY_IS_FIRST_PAUSE = "is_first_pause";
    public const string KEY_IS_FIRST_DRIFT = "is_first_drift";
    public const string KEY_IS_FIRST_CHECKIN = "is_first_checkin";
    public const string KEY_IS_FIRST_END_RACE = "is_first_end_race";
    public const string KEY_IS_FIRST_COLOR = "is_first_color";
    public const string KEY_IS_FIRST_SWITCH = "is_first_switch"; 
    
    //评分用

    public const string KEY_RATED = "is_rated";


    // 默认值
    public const string VAL_VER = "1.0.00";
    /// <summary>
    /// Default strings for the hero name, the hero head image name and the phone model, alongside
    /// the version text above.
    /// </summary>
    public const string VAL_DEFAULT_HERO_NAME = "Hero";
    public const string VAL_HERO_HEAD_DEFAULT = "userHead01";
    public const string VAL_DEFAULT_PHONE_MODEL = "unknown";

    // 场景切换示意
    private static String sceneNameLast;
    /// <summary>
    /// Plain static property over sceneNameLast; ReplaceScene and ReplaceSceneWithLoading also
    /// write the field directly, so all three share one value, and being static it survives scene
    /// loads.
    /// </summary>
    public static String SceneNameLast
    {
        get
        {
            return Constant.sceneNameLast;
        }
        set
        {
            Constant.sceneNameLast = value;
        }
    }

    private static String sceneName2Load;
    /// <summary>
    /// Holds the scene to open after the loading scene; within this class only
    /// ReplaceSceneWithLoading writes it, and an empty target leaves the old value in place.
    /// </summary>
    public static String SceneName2Load
    {
        get
        {
            return Constant.sceneName2Load;
        }
        set
        {
            Constant.sceneName2Load = value;
        }
    }

    /// <summary>
    /// Global flag that starts false and, being static, keeps whatever value it is given across
    /// scene loads.
    /// </summary>
    public static bool needShowCommendCar = false;

    // 关卡与考试的编号范围
    public const int LevelGIDEnd = 53;
    /// <summary>
    /// Exam ids start right after the last level id 53, so levels and exams form one continuous id
    /// range; exams run from 54 to 62, which is 62 - 54 + 1 = 9 ids.
    /// </summary>
    public const int ExamsGIDStart = 54;
    public const int ExamsGIDEnd = 62;
    public const int ExamsChapterIndex = 9;

    // 看广告奖励金币
    public const int getAdsReward = 300;

    /// <summary>
    /// Off is 0 and On is 1, so casting a stored int 0 or 1 to Switch gives the matching member.
    /// </summary>
    public enum Switch
    {
        Off = 0,
        On = 1
    }

    public enum SHACAR_ENUM
    {
        ST_LEVEL_20051 = 63,
        ST_LEVEL_COMMOM = 20001
    }

    /// <summary>
    /// Error.None is 0, the same code that request callbacks such as
    /// InputCommonView.OnRequestCallback treat as success.
    /// </summary>
    public static class Error
    {
        public const int None = 0;
    }

    public static class IDType
    {
        /// <summary>
        /// Aliases LimitInfoData.LIMIT_MAX_CAR, so this value always equals that constant at
        /// compile time.
        /// </summary>
        public const int Car = LimitInfoData.LIMIT_MAX_CAR;
    }

    /// <summary>
    /// This nested class shares its name with a top-level RaceType, so inside Constant a plain
    /// RaceType means this class; global:: is needed to reach the outer type and copy its values.
    /// </summary>
    public static class RaceType
    {
        public const int NORMAL = global::RaceType.RACE_RANK;
        public const int TIMELIMIT = global::RaceType.RACE_TIME;
        public const int HEATH = global::RaceType.RACE_OUT;
    }

	// 比例
    public static float ratioWidth = 1.0f;
    /// <summary>
    /// Screen ratios start at 1.0, meaning no scaling, and are public static fields that any code
    /// can overwrite at run time.
    /// </summary>
    public static float ratioHeight = 1.0f;

    public static float ratioChanged = 1.0f;
    
    //online
    private static System.DateTime? onlineDemoTime;
    /// <summary>
    /// Set-only property: each assignment recomputes isDemo and isRealPay as opposites. Null, or a
    /// time that Utils.IsTimeArrived reports as reached, gives isDemo false and isRealPay true; a
    /// time still ahead gives isDemo true and isRealPay false.
    /// </summary>
    public static System.DateTime? OnlineDemoTime {
        set {
            onlineDemoTime = value;
            if (!onlineDemoTime.HasValue) {
                isDemo = false;
                isRealPay = true;
            } else if (Utils.IsTimeArrived(onlineDemoTime.Value)) {
                isDemo = false;
                isRealPay = true;
            } else {
                isDemo = true;
                isRealPay = false;
            }
        }
    }
    /// <summary>
    /// Defaults match the null case of OnlineDemoTime, so before any assignment the game is in the
    /// non-demo, real-pay state.
    /// </summary>
    public static bool isDemo = false;
    public static bool isRealPay = true;

	// 代理
	public delegate float FloatIntDelegate(int i);
	/// <summary>
	/// Names read return type first, then parameter type: FloatIntDelegate takes an int and returns
	/// a float, FloatVoidDelegate takes nothing and returns a float.
	/// </summary>
	public delegate float FloatVoidDelegate();
    public delegate void VoidBoolDelegate(bool b);
	public delegate void VoidIntDelegate(int i);
    /// <summary>
    /// Callback shape for request results: the request, the response and an integer error code, as
    /// used by OnRequestCallback in the input dialog.
    /// </summary>
    public delegate void VoidObjectDelegate(object request, object response, int error);
	public delegate void VoidStringDelegate(string s);
	public delegate void VoidVoidDelegate();

	// 根据levelId得到其已通过时存储的KEY
	// N,F,S,V ->GL
	public static String GetKeyLevelFirstInto(int levelId) {
		return "LEVEL_FIRST_INTO" + levelId;
	}
    public static String GetKeyLevelFirstPass(int levelId) {
        // Concatenates prefix and id, so levelId 12 gives LEVEL_FIRST_PASS_12 and every level
        // keeps its own flag; a negative id keeps its minus sign, as in LEVEL_FIRST_PASS_-1.
        return "LEVEL_FIRST_PASS_" + levelId;
    }
    public static String GetKeyLevelPlayCount(int levelId) {
        // Same prefix-plus-id scheme, giving one play counter key per level id.
        return "LEVEL_PLAY_COUNT_" + levelId;
    }
    public static String GetKeyLevelNew(int levelId) {
        return "LEVEL_NEW_" + levelId;
    }
    public static String GetKeyLevelNewUnlock(int levelId) {
        return "LEVEL_NEW_UNLOCK_" + levelId;
    }
	public static String GetKeyLevelLocked(int levelId) {
		return "LEVEL_LOCKED_" + levelId;
	}
	public static String GetKeyChapterLocked(int chapterId) {
		return "CHAPTER_LOCKED_" + chapterId;
	}
	public static String GetKeyCarLocked(int carId) {
		return "CAR_LOCKED_" + carId;
	}
    /// <summary>
    /// Stores which paint a given car uses, one key per car id, e.g. carId 3 gives
    /// CAR_PAINT_INDEX_3.
    /// </summary>
    public static String GetKeyCarPaintIndex(int carId)
    {
        return "CAR_PAINT_INDEX_" + carId;
    }
	/// <summary>
	/// Keyed by paint id, not car id, so two cars using the same paint id share one lock key.
	/// </summary>
	public static String GetKeyCarPaintLocked(int paintId) {
		return "CAR_PAINT_LOCKED_" + paintId;
	}

    // 切换场景
    public static void ReplaceScene(String sceneNameCurrent, String sceneNameNext)
    {
        // A null or empty current name leaves sceneNameLast unchanged, so the earlier value is
        // kept rather than cleared.
        if (!String.IsNullOrEmpty(sceneNameCurrent))
        {
            Constant.sceneNameLast = sceneNameCurrent;
        }
        // Loads the next scene directly by name, replacing the current scene without passing
        // through the loading scene.
        Application.LoadLevel(sceneNameNext);
    }

    public static void ReplaceSceneWithLoading(String sceneNameCurrent, String sceneNameNext)
    {
        if (!String.IsNullOrEmpty(sceneNameCurrent))
        {
            Constant.sceneNameLast = sceneNameCurrent;
        }
        // A null or empty target skips the write, so SceneName2Load keeps whatever target it held
        // before.
        if (!String.IsNullOrEmpty(sceneNameNext))
        {
            Constant.sceneName2Load = sceneNameNext;
        }
        // Always opens the loading scene instead of the target; the target travels in the static
        // sceneName2Load, which survives the scene change.
        Application.LoadLevel(Constant.SCENE_NAME_LOADING);
    }

    //是否过期
    public static bool IsDeadTime() {
        return false;
    }
}
