/*
 * Names fixed event tokens as constants and forwards them, one per call, to
 * PlatformUtil.Instance.AdjustEvent through OnEvent. The helper methods turn game numbers such as
 * sign-in day, car id and zero-based level index into the matching token, and send nothing for a
 * number they do not map. The two reward match helpers act only while SceneConstant.isAwardRank is
 * true. They also use a PlayerPrefs flag, so their extra first-time token goes out only while that
 * saved key is still unset.
 */
using UnityEngine;

public class Adjust
{

    //以下为定义token值

    //【前期数据收集需求】

    //打点1：打开游戏的时候
    public const string START = "ddep2o";

    //打点2：获取这一天的签到的时候      
    public const string SIGN_GET = "hsoxht";

    //打点3：在第0天退出游戏(没有领取签到的)
    public const string EXIT_WITHOUT_SIGN = "uoxtgn";

    //打点4：进入游戏的时候抽中开局三选一
    public const string NEWHAND_TUOR = "5iho5y";

    //打点5：开始第一局
    public const string LEVEL1_START = "c60alm";

    //打点6：第一局成功结束
    public const string LEVEL1_END = "myatag";

    //打点7：看到nitro失败广告
    public const string NITRO_AD_VISIBLE = "avkrqm";

    //打点8：点击nitro失败广告
    public const string NITRO_AD_SHOW = "w0c2o1";

    //打点9：点击nitro失败广告界面的close界面
    public const string NITRO_AD_CANCEL = "gef2bw";

    //打点10：满足领取条件出现广告入口
    public const string RESULT_VIDEO_VISIBLE = "8m0te6";

    //打点11：点击领取广告入口
    public const string RESULT_VIDEO_SHOW = "atvevv";

    //打点12：满足条件主界面出现广告标志
    public const string MAIN_VIDEO_VISIBLE = "16etht";

    //打点13：点击广告标志进入广告界面
    public const string MAIN_VIDEO_SHOW = "hh98pj";

    //打点14：满足条件出现想要免费资源
    public const string STORE_FREE_VISIBLE = "8mz5ar";

    //打点15：想要免费资源获取nitro
    public const string STORE_FREE_300 = "r9ea0z";

    //打点16：想要免费资源领取金币
    public const string STORE_FREE_500 = "g7je92";

    //打点17：想要免费资源需求领取车
    public const string STORE_FREE_1000 = "cg2sbp";

    //打点18：结算5分后出现评级框
    public const string REWARD_RATE_VISIBLE = "fsgrhy";

    //打点19：点击结算5分后评级界面
    public const string REWARD_RATE_CLICK = "75zohk";

    //打点20：游戏开始5分未点击结算5分评级界面
    public const string MAIN_RATE_CLICK = "f3naec";

    //打点21：游戏运行5分钟后点击总评级界面
    public const string PRIZE_RACE = "manh12";

    //【上线目的的需求】

    //1）上线积分墙第一局开始的打点
    public const string PRIZE_RACE_START = "td5sp4";

    //2）上线积分墙第一局结束的打点
    public const string PRIZE_RACE_END = "s68in4";

    //3）其余内容：在广告位的表格中
    public const string TWO_SIGN1 = "ex5rhp";
    public const string TWO_SIGN2 = "1zmtxq";
    public const string TWO_SIGN3 = "88skia";
    public const string TWO_SIGN4 = "4rcs24";
    public const string TWO_SIGN5 = "4hgi21";
    public const string TWO_SIGN6 = "j1q5bi";
    public const string TWO_SIGN7 = "53lfx2";

    public const string TWO_CARUPGRADE1TO1 = "mjz9wf";      //升级1级特斯拉
    public const string TWO_CARUPGRADE1TO5 = "30gdao";      //升级特斯拉5级

    /// <summary>
    /// The level number in these names is one more than the levelId passed to StartLevel and
    /// EndLevel; for example, TWO_LEVEL10_START is sent for levelId 9.
    /// </summary>
    public const string TWO_LEVEL1_START = "a4pi75";
    public const string TWO_LEVEL1_END = "yhq4nl";

    public const string TWO_LEVEL2_START = "we6u2p";
    public const string TWO_LEVEL2_END = "7bbq9y";

    public const string TWO_LEVEL3_START = "72trjd";
    public const string TWO_LEVEL3_END = "tzvrqe";

    public const string TWO_LEVEL4_START = "u9v8ct";
    public const string TWO_LEVEL4_END = "ahabc8";

    public const string TWO_LEVEL5_START = "1qwkg6";
    public const string TWO_LEVEL5_END = "r616l0";

    public const string TWO_LEVEL10_START = "m66t6y";
    public const string TWO_LEVEL10_END = "yv7xqz";

    public const string TWO_LEVEL15_START = "dalh9j";
    public const string TWO_LEVEL15_END = "dllmkz";

    public const string TWO_LEVEL20_START = "oetubt";
    public const string TWO_LEVEL30_START = "5zhhvw";
    public const string TWO_LEVEL50_START = "nm9l8m";

    public const string TWO_PRICE_START = "8jm20k";
    public const string TWO_PRICE_END = "pnkmcs";

    public const string TWO_499NOAD_CLICK = "iu7fwt";
    public const string TWO_499NOAD_BUY = "cg4g8l";

    public const string TWO_CAR_TESLA = "q0x7rs";
    public const string TWO_CAR_AUDIR8 = "mz4rw4";
    public const string TWO_CAR_MSRT = "3vqr01";
    public const string TWO_CAR_BENZSLS = "h3jz61";
    public const string TWO_CAR_LAMBO750 = "unnxcz";
    public const string TWO_CAR_MCLARENP1 = "2rnepx";
    public const string TWO_CAR_BUGATTI = "f60wvl";

    /// <summary>
    /// Every helper below ends in this call, so how tokens are delivered is decided in this one
    /// place.
    /// </summary>
    public static void OnEvent(string evt)
    {
        PlatformUtil.Instance.AdjustEvent(evt);
    }

    public static void FirstRewardMatchStart()
    {
        // Outside an award-rank match nothing is sent at all, not even the per-match
        // TWO_PRICE_START token.
        if (SceneConstant.isAwardRank) {
            OnEvent(TWO_PRICE_START);
            // GetInt returns 0 when the key is absent, so the first call sees 0, stores 1 and also
            // sends PRIZE_RACE_START; later calls see 1 and send only TWO_PRICE_START. The flag is
            // written before the event is sent.
            if (PlayerPrefs.GetInt("key_first_reward_match_start", 0) == 0) {
                PlayerPrefs.SetInt("key_first_reward_match_start", 1);
                Adjust.OnEvent(Adjust.PRIZE_RACE_START);
            }
        }
    }

    public static void FirstRewardMatchEnd()
    {
        // Same pattern as FirstRewardMatchStart but with its own key, so the first-time start and
        // end tokens are tracked separately. A match that starts but never ends leaves the end
        // flag at 0 for the next finished match.
        if (SceneConstant.isAwardRank) {
            OnEvent(TWO_PRICE_END);
            if (PlayerPrefs.GetInt("key_first_reward_match_end", 0) == 0) {
                PlayerPrefs.SetInt("key_first_reward_match_end", 1);
                Adjust.OnEvent(Adjust.PRIZE_RACE_END);
            }
        }
    }

    /// <summary>
    /// Sends a token only when carId is 0 and the new level is 1 or 5; every other car, and every
    /// other level of car 0, sends nothing.
    /// </summary>
    public static void UpgradeCar(int carId, int level)
    {
        if (carId == 0) {
            switch (level) {
                case 1:
                    OnEvent(TWO_CARUPGRADE1TO1);
                    break;
                case 5:
                    OnEvent(TWO_CARUPGRADE1TO5);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Maps day 0 to 6 onto TWO_SIGN1 to TWO_SIGN7, so day 3 sends TWO_SIGN4. Any other day,
    /// including negatives or 7 and up, matches no case and sends nothing.
    /// </summary>
    public static void Sign(int day)
    {
        switch (day) {
            case 0:
                OnEvent(TWO_SIGN1);
                break;

            case 1:
                OnEvent(TWO_SIGN2);
                break;

            case 2:
                OnEvent(TWO_SIGN3);
                break;

            case 3:
                OnEvent(TWO_SIGN4);
                break;

            case 4:
                OnEvent(TWO_SIGN5);
                break;

            case 5:
                OnEvent(TWO_SIGN6);
                break;

            case 6:
                OnEvent(TWO_SIGN7);
                break;
        }
    }

    /// <summary>
    /// Only car ids 1, 3, 5, 6, 8, 9 and 13 have tokens. For example, carId 8 sends
    /// TWO_CAR_LAMBO750, while carId 2 matches no case and sends nothing.
    /// </summary>
    public static void BuyCar(int carId)
    {
        switch (carId) {
            case 1:
                OnEvent(TWO_CAR_TESLA);
                break;

            case 3:
                OnEvent(TWO_CAR_AUDIR8);
                break;

            case 5:
                OnEvent(TWO_CAR_MSRT);
                break;

            case 6:
                OnEvent(TWO_CAR_BENZSLS);
                break;

            case 8:
                OnEvent(TWO_CAR_LAMBO750);
                break;
            case 9:
                OnEvent(TWO_CAR_MCLARENP1);
                break;
            case 13:
                OnEvent(TWO_CAR_BUGATTI);
                break;
        }
    }

    /// <summary>
    /// levelId is zero-based: 0 to 4 map to levels 1 to 5, and 9, 14, 19, 29 and 49 map to levels
    /// 10, 15, 20, 30 and 50. All other ids send nothing.
    /// </summary>
    public static void StartLevel(int levelId)
    {
        switch (levelId) {
            case 0:
                OnEvent(TWO_LEVEL1_START);
                break;

            case 1:
                OnEvent(TWO_LEVEL2_START);
                break;

            case 2:
                OnEvent(TWO_LEVEL3_START);
                break;

            case 3:
                OnEvent(TWO_LEVEL4_START);
                break;

            case 4:
                OnEvent(TWO_LEVEL5_START);
                break;

            case 9:
                OnEvent(TWO_LEVEL10_START);
                break;

            case 14:
                OnEvent(TWO_LEVEL15_START);
                break;

            case 19:
                OnEvent(TWO_LEVEL20_START);
                break;

            case 29:
                OnEvent(TWO_LEVEL30_START);
                break;

            case 49:
                OnEvent(TWO_LEVEL50_START);
                break;
        }
    }

    /// <summary>
    /// Covers fewer ids than StartLevel: only 0 to 4, 9 and 14. So levelId 19 sends a start token
    /// from StartLevel but no end token from here.
    /// </summary>
    public static void EndLevel(int levelId)
    {
        switch (levelId) {
            case 0:
                OnEvent(TWO_LEVEL1_END);
                break;

            case 1:
                OnEvent(TWO_LEVEL2_END);
                break;

            case 2:
                OnEvent(TWO_LEVEL3_END);
                break;

            case 3:
                OnEvent(TWO_LEVEL4_END);
                break;

            case 4:
                OnEvent(TWO_LEVEL5_END);
                break;

            case 9:
                OnEvent(TWO_LEVEL10_END);
                break;

            case 14:
                OnEvent(TWO_LEVEL15_END);
                break;
        }
    }
}
