/*
 * Defines the ten skill ranks as a static table, ordered from lowest to highest threshold. Each
 * rank has a skill-point threshold, a medal icon name and an N2O addon.
 */
using UnityEngine;

public class ArchiveInfoData {
	
	public const int RANK_1 = 0;
	public const int RANK_2 = 1;
	public const int RANK_3 = 2;
	public const int RANK_4 = 3;
	public const int RANK_5 = 4;
	public const int RANK_6 = 5;
	public const int RANK_7 = 6;
	public const int RANK_8 = 7;
	public const int RANK_9 = 8;
	public const int RANK_10 = 9;

	/// <summary>
	/// Equals the table length; ArchiveInfoManager scans from _ID_MAX - 1 down to 0.
	/// </summary>
	public const int _ID_MAX = 10;
	/// <summary>
	/// Each entry's position must match its RANK_ constant, because lookups index datas by id.
	/// Thresholds rise strictly, so a descending scan finds the highest rank reached.
	/// </summary>
	public static readonly ArchiveInfo[] datas = new ArchiveInfo[]{
		new ArchiveInfo (ArchiveInfoData.RANK_1, 50001, 541, "medal_01", 0,  30),
		new ArchiveInfo (ArchiveInfoData.RANK_2, 50002, 542, "medal_02", 1000,  35),
		new ArchiveInfo (ArchiveInfoData.RANK_3, 50003, 543, "medal_03", 4000,  40),
		new ArchiveInfo (ArchiveInfoData.RANK_4, 50004, 544, "medal_04", 8000,  45),
		new ArchiveInfo (ArchiveInfoData.RANK_5, 50005, 545, "medal_05", 15000,  50),
		new ArchiveInfo (ArchiveInfoData.RANK_6, 50006, 546, "medal_06", 25000,  55),
		new ArchiveInfo (ArchiveInfoData.RANK_7, 50007, 547, "medal_07", 40000,  60),
		new ArchiveInfo (ArchiveInfoData.RANK_8, 50008, 548, "medal_08", 60000,  65),
		new ArchiveInfo (ArchiveInfoData.RANK_9, 50009, 549, "medal_09", 100000,  70),
		new ArchiveInfo (ArchiveInfoData.RANK_10, 50010, 550, "medal_10", 200000,  75)
	};
}
