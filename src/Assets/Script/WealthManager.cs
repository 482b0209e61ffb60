/*
 * Keeps the player's total wealth in PlayerPrefs behind a lazily loaded cache and maps it onto the
 * WealthLevelData table. UpdateWealth recomputes the total from coins, nitros, unlocked cars and
 * unlocked paints, using per-good values from WealthInfoData. The level getters then read that
 * stored total.
 */
using UnityEngine;


public class WealthManager
{
    const string KEY_WEALTH = "key_total_wealth";

    /// <summary>
    /// Null until first read. The getter fills it from PlayerPrefs once and the setter writes
    /// through, so later reads skip PlayerPrefs.
    /// </summary>
    private static int? wealth = null; 

    public static int Wealth
    {
        get
        {
            if (wealth == null)
            {
                wealth = PlayerPrefs.GetInt(KEY_WEALTH, 0);
            }
            return wealth.Value;
        }
        set
        {
            wealth = value;
            PlayerPrefs.SetInt(KEY_WEALTH, wealth.Value);
        }
    }

    public static int GetWealthLevel()
    {
        return GetWealthLevelByWealth(Wealth);
    }

    /// <summary>
    /// Scans from the highest level down and returns the id of the first level whose wealthBegin is
    /// at or below the amount. For example, an amount between the thresholds of levels 3 and 4
    /// returns level 3's id, and an amount below every threshold falls back to FORTUNE_1.
    /// </summary>
    public static int GetWealthLevelByWealth(int wealth)
    {
        for (int i = WealthLevelData.datas.Length - 1; i >= 0; i--)
        {
            if (wealth >= WealthLevelData.datas[i].wealthBegin)
            {
                return WealthLevelData.datas[i].id;
            }
        }
        return WealthLevelData.FORTUNE_1;
    }

    public static WealthLevel GetWealthLevel(int wealth)
    {
        int level = GetWealthLevelByWealth(wealth);
        // Uses the level id directly as an index, which works because ids equal positions.
        return WealthLevelData.datas[level];
    }

    public static WealthLevel GetCurrentWealth()
    {
        int level = GetWealthLevel();
        // Falls back to the first level for any id outside 0 to 9.
        if (level >= 0 && level < WealthLevelData._ID_MAX)
        {
            return WealthLevelData.datas[level];
        }
        return WealthLevelData.datas[WealthLevelData.FORTUNE_1];
    }

    /// <summary>
    /// Searching from the end means the last entry with a matching id wins; when nothing matches
    /// the result is 0. GetGoodWealthByGID works the same way.
    /// </summary>
    public static int GetGoodWealthByGoodID(int goodID)
    {
        for (int i = WealthInfoData.datas.Length - 1; i >= 0 ; i--)
        {
            if (WealthInfoData.datas[i].goodID == goodID)
            {
                return WealthInfoData.datas[i].wealth;
            }
        }
        return 0;
    }

    public static int GetGoodWealthByGID(int GID)
    {
        for (int i = WealthInfoData.datas.Length - 1; i >= 0; i--)
        {
            if (WealthInfoData.datas[i].GID == GID)
            {
                return WealthInfoData.datas[i].wealth;
            }
        }
        return 0;
    }

    public static void UpdateWealth()
    {
        // Coins are valued at the wealth of good 0 and nitros at that of good 3; for example, 100
        // coins at 2 each add 200. Car and paint values are then added and the total is saved.
        int wealth = GameSettings.CountCoin * GetGoodWealthByGoodID(0);
        wealth += GameSettings.CountN2O * GetGoodWealthByGoodID(3);
        wealth += CarInfoManager.GetUnlockCarsWealth();
        wealth += PaintInfoManager.GetUnlockedPaintsWealth();
        Wealth = wealth;
    }
}
