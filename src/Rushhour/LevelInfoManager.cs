/*
 * Static helpers over the LevelInfoData and ChapterInfoData tables. They look up levels and
 * chapters by index, filter levels by chapter and hold one selected level in a static field. Exam
 * purchases are stored per level as PlayerPrefs integers, under the key prefix plus the level id.
 * The selection stays null until Init or SetSelectedLevelInfo runs; Init also unlocks the first
 * chapter if needed and selects the first level. StarCount and GetNeedUploadRecords each scan
 * every level, and the latter stamps the player's identity onto each record.
 */
using System.Collections.Generic;

public class LevelInfoManager {

	private static LevelInfo mSelectedLevelInfo;

	public static void Init() {
		// 第一章第一关总是解锁的
		if (ChapterInfoData.datas[ChapterInfoData.CPT_1].IsLocked()) {
			ChapterInfoData.datas[ChapterInfoData.CPT_1].UnlockChapterImmidietly(null);
		}
		mSelectedLevelInfo = LevelInfoData.datas[0];
	}

	public static LevelInfo GetLevelInfoByLevelId(int levelId) {
		// There is no bounds check: levelId is used directly as the array index, so an id outside
		// the table throws IndexOutOfRangeException.
		return LevelInfoData.datas[levelId];
	}

	/// <summary>
	/// Linear scan in table order; it returns an empty list, never null, when no level has that
	/// chapter id.
	/// </summary>
	public static List<LevelInfo> GetLevelInfosByChapterId(int chapterId) {
		List<LevelInfo> result = new List<LevelInfo>();
		for (int i = 0; i < LevelInfoData.datas.Length; i++) {
			if (LevelInfoData.datas[i].ChapterId == chapterId) {
				result.Add(LevelInfoData.datas[i]);
			}
		}
		return result;
	}

	public static ChapterInfo GetChapterInfoById(int chapterId) {
		return ChapterInfoData.datas[chapterId];
	}

	public static ChapterInfo GetExamChapter() {
		return ChapterInfoData.datas[ChapterInfoData.CPT_EXAM];
	}

	public static void SetSelectedLevelInfo(int levelId) {
		mSelectedLevelInfo = GetLevelInfoByLevelId(levelId);
	}

	public static LevelInfo GetSelectedLevelInfo() {
		return mSelectedLevelInfo;
	}

	// 章节未解锁, 或前一关还没通过
	public static bool IsLevelLocked(int chapterId, int levelId) {
		ChapterInfo chapter = GetChapterInfoById(chapterId);
		// levelId % 6 gives the level's position inside its chapter. For example, level 8 is
		// position 2 and stays locked while CurrentUnlockLevel is below 2.
		return chapter.IsLocked() || levelId % 6 > chapter.CurrentUnlockLevel;
	}

	public static void UnlockNextLevel(int chapterId) {
		GetChapterInfoById(chapterId).UnlockNextLevel();
	}

	private const string EXAM_BUYED = "ExamBuyed";

	public static bool IsExamBuyed(int levelId) {
		// The key is the prefix with the level id appended, e.g. ExamBuyed3; a missing key reads
		// as 0, which means not bought.
		return UnityEngine.PlayerPrefs.GetInt(EXAM_BUYED + levelId, 0) == 1;
	}

	public static void BuyExam(int levelId) {
		UnityEngine.PlayerPrefs.SetInt(EXAM_BUYED + levelId, 1);
	}

	// 考试门票用一次就没了
	public static void UseExam(int levelId) {
		if (IsExamBuyed(levelId)) {
			// Resetting the key to 0 makes IsExamBuyed false again; calling this on a level that
			// was not bought changes nothing.
			UnityEngine.PlayerPrefs.SetInt(EXAM_BUYED + levelId, 0);
		}
	}

	public static int StarCount {
		get {
			int count = 0;
			for (int i = 0; i < LevelInfoData.datas.Length; i++) {
				count += LevelInfoData.datas[i].UnlockStars;
			}
			return count;
		}
	}

	public static EntityRecord[] GetNeedUploadRecords() {
		List<EntityRecord> records = new List<EntityRecord>();
		for (int i = 0; i < LevelInfoData.datas.Length; i++) {
			if (LevelInfoData.datas[i].NeedUpload()) {
				EntityRecord record = LevelInfoData.datas[i].GetRecord();
				record.uid = OnlineSettings.UserID;
				record.name = GameSettings.HeroName;
				record.icon = GameSettings.AvatarIndex;
				record.skill = ArchiveInfoManager.SkillPoint;
				records.Add(record);
			}
		}
		// Returns null, not an empty array, when no level needs upload.
		return records.Count > 0 ? records.ToArray() : null;
	}
}
