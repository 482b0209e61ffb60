/*
 * Lists the ten chapters as a static table: nine normal chapters followed by one exam chapter.
 * Each chapter is tied to a shop entry used to unlock it and to a rank from ArchiveInfoData.
 */
using UnityEngine;

public class ChapterInfoData {

	/// <summary>
	/// Values for ChapterInfo's chapter type; only the last table entry uses the exam type.
	/// </summary>
	public const int CPT_TYPE_NORMAL = 0;

	public const int CPT_TYPE_EXAM = 1;
    public const int CPT_1 = 0;
    public const int CPT_2 = 1;
    public const int CPT_3 = 2;
    public const int CPT_4 = 3;
    public const int CPT_5 = 4;
    public const int CPT_6 = 5;
    public const int CPT_7 = 6;
    public const int CPT_8 = 7;
    public const int CPT_9 = 8;
	public const int CPT_EXAM = 9;


    public const int _ID_MAX = 10;
	
    /// <summary>
    /// Entry positions must equal the CPT_ constants, because ArchiveInfoManager and ArchiveInfo
    /// unlock chapters by indexing datas from 0 up to a rank id. Each constructor reads
    /// PlayerPrefs, so lock state is loaded when this table is first touched. The exam chapter is
    /// linked to RANK_1.
    /// </summary>
    public static readonly ChapterInfo[] datas
		= new ChapterInfo[]{
        new ChapterInfo(ChapterInfoData.CPT_1, 10001, 359, 369, ChapterInfoData.CPT_TYPE_NORMAL, 53, ArchiveInfoData.RANK_1),
        new ChapterInfo(ChapterInfoData.CPT_2, 10002, 360, 370, ChapterInfoData.CPT_TYPE_NORMAL, 54, ArchiveInfoData.RANK_2),
        new ChapterInfo(ChapterInfoData.CPT_3, 10003, 361, 371, ChapterInfoData.CPT_TYPE_NORMAL, 55, ArchiveInfoData.RANK_3),
        new ChapterInfo(ChapterInfoData.CPT_4, 10004, 362, 372, ChapterInfoData.CPT_TYPE_NORMAL, 56, ArchiveInfoData.RANK_4),
        new ChapterInfo(ChapterInfoData.CPT_5, 10005, 363, 373, ChapterInfoData.CPT_TYPE_NORMAL, 57, ArchiveInfoData.RANK_5),
        new ChapterInfo(ChapterInfoData.CPT_6, 10006, 364, 374, ChapterInfoData.CPT_TYPE_NORMAL, 58, ArchiveInfoData.RANK_6),
        new ChapterInfo(ChapterInfoData.CPT_7, 10007, 365, 375, ChapterInfoData.CPT_TYPE_NORMAL, 59, ArchiveInfoData.RANK_7),
        new ChapterInfo(ChapterInfoData.CPT_8, 10008, 366, 376, ChapterInfoData.CPT_TYPE_NORMAL, 60, ArchiveInfoData.RANK_8),
        new ChapterInfo(ChapterInfoData.CPT_9, 10009, 367, 377, ChapterInfoData.CPT_TYPE_NORMAL, 61, ArchiveInfoData.RANK_9),
		new ChapterInfo(ChapterInfoData.CPT_EXAM, 10010, 368, 378, ChapterInfoData.CPT_TYPE_EXAM, 62, ArchiveInfoData.RANK_1)
    };
}
