/*
 * Defines the ten wealth levels as a static table whose ids 0 to 9 equal their array positions,
 * which WealthManager relies on when it uses a level id as an index. _ID_MAX equals the entry
 * count and is the bound GetCurrentWealth checks against.
 */
using UnityEngine;

public class WealthLevelData
{
    public const int FORTUNE_1  = 0;
    public const int FORTUNE_2  = 1;
    public const int FORTUNE_3  = 2;
    public const int FORTUNE_4  = 3;
    public const int FORTUNE_5  = 4;
    public const int FORTUNE_6  = 5;
    public const int FORTUNE_7  = 6;
    public const int FORTUNE_8  = 7;
    public const int FORTUNE_9  = 8;
    public const int FORTUNE_10 = 9;
    public const int _ID_MAX    = 10;

    /// <summary>
    /// The entries run in ascending order of the fourth argument, and they must stay ordered by
    /// wealthBegin, because the lookup scans from the last entry down and stops at the first
    /// threshold that is reached.
    /// </summary>
    public static readonly WealthLevel[] datas = new WealthLevel[]{
        new WealthLevel(FORTUNE_1, 51001, 574, 0, 1.00f), 
        new WealthLevel(FORTUNE_2, 51002, 575, 30000, 1.50f), 
        new WealthLevel(FORTUNE_3, 51003, 576, 100000, 2.00f), 
        new WealthLevel(FORTUNE_4, 51004, 577, 300000, 2.50f), 
        new WealthLevel(FORTUNE_5, 51005, 578, 500000, 3.00f), 
        new WealthLevel(FORTUNE_6, 51006, 579, 1000000, 3.50f), 
        new WealthLevel(FORTUNE_7, 51007, 580, 1500000, 4.00f), 
        new WealthLevel(FORTUNE_8, 51008, 581, 3000000, 4.50f), 
        new WealthLevel(FORTUNE_9, 51009, 582, 5000000, 5.00f), 
        new WealthLevel(FORTUNE_10,51010, 583, 7000000, 7.00f)
	};
}
