/*
 * Holds one level's fixed configuration, passed to the constructor, and the player's progress on
 * it, kept in PlayerPrefs under keys made from a fixed prefix plus the level's Id. Star count,
 * best time and pre-clear failures are loaded once in the constructor. Their setters only move
 * them one way, and each write goes straight to PlayerPrefs. The record flow runs SaveRecord after
 * a race, then NeedUpload and GetRecord to build the upload, then UploadSuccess to store the
 * server's result, which is matched back to the level by GID.
 */
using UnityEngine;

public class LevelInfo {

	/// <summary>
	/// The level Id is appended to each prefix, so level 12's star count lives under
	/// "LevelUnlockStars12".
	/// </summary>
	private const string LEVEL_UNLOCK_STARS = "LevelUnlockStars";
	private const string LEVEL_RECORD_TIME = "LevelRecordTime";
	private const string LEVEL_SKILL_POINT_OBTAINED = "LevelSkillPointObtained";
	private const string LEVEL_SKILL_POINT_BY_PLAY = "LevelSkillPointByPlay";
	private const string LEVEL_FAIL_TIMES = "LevelFailTimes";
	private const string LEVEL_RECORD_CAR = "LevelRecordCar";
	private const string LEVEL_RECORD_N2O = "LevelRecordN2O";
	private const string LEVEL_RECORD_CRASH = "LevelRecordCrash";
	private const string LEVEL_RECORD_ID = "LevelRecordId";
	// 0 已同步, 1 待上传, -1 被服务器判为作弊
	private const string LEVEL_RECORD_STATE = "LevelRecordState";

	private int mId;
	private int mGID;
	private int mChapterId;
	private int mTrackId;
	private int mRaceTypeId;
	private bool bIsReverse;
	private int mRoundAmount;
	private int mLimitTypeId;
	private int mLimitId;
	private float[] mTimeLimitPassStandard;
	private int mFirstPassRewardCoin;
	private int mFirstPassRewardSkillPoint;
	private int[] mStarRewardCoin;
	private int[] mStarRewardSkillPoint;
	private int mRecordRewardCoin;
	private int mRecordRewardSkillPoint;
	private int mTicketShopId;

	private int mUnlockStars;
	protected float mRecordTime;
	private int mFailTimes;
	/// <summary>
	/// Counts failures in this session only; it is never saved, so it starts at 0 for each new
	/// LevelInfo.
	/// </summary>
	private int mFailCountAtime;

	public LevelInfo(int id, int gid, int chapterId, int trackId, int raceTypeId, int reverse, int roundAmount,
		int limitTypeId, int limitId, float time3Star, float time2Star, float time1Star,
		int firstPassCoin, int firstPassSkillPoint, int star3Coin, int star2Coin, int star1Coin,
		int star3SkillPoint, int star2SkillPoint, int star1SkillPoint,
		int recordCoin, int recordSkillPoint, int ticketShopId) {
		mId = id;
		mGID = gid;
		mChapterId = chapterId;
		mTrackId = trackId;
		mRaceTypeId = raceTypeId;
		// Only 1 means reverse; any other value is forward.
		bIsReverse = reverse == 1;
		mRoundAmount = roundAmount;
		mLimitTypeId = limitTypeId;
		mLimitId = limitId;
		// CheckPoint_Manager divides index 2 of this array across its time-race segments.
		mTimeLimitPassStandard = new float[] { time3Star, time2Star, time1Star };
		mFirstPassRewardCoin = firstPassCoin;
		mFirstPassRewardSkillPoint = firstPassSkillPoint;
		mStarRewardCoin = new int[] { star3Coin, star2Coin, star1Coin };
		mStarRewardSkillPoint = new int[] { star3SkillPoint, star2SkillPoint, star1SkillPoint };
		mRecordRewardCoin = recordCoin;
		mRecordRewardSkillPoint = recordSkillPoint;
		mTicketShopId = ticketShopId;

		mUnlockStars = PlayerPrefs.GetInt(LEVEL_UNLOCK_STARS + mId, 0);
		// The default of -1 means no record yet; the RecordTime setter treats any value <= 0 as
		// empty.
		mRecordTime = PlayerPrefs.GetFloat(LEVEL_RECORD_TIME + mId, -1f);
		mFailTimes = PlayerPrefs.GetInt(LEVEL_FAIL_TIMES + mId, 0);
	}

	public int Id { get { return mId; } }

	public int GID { get { return mGID; } }

	public int ChapterId { get { return mChapterId; } }

	/// <summary>
	/// These look up shared tables by the stored index, so a bad index throws only when the
	/// property is read, not at construction.
	/// </summary>
	public TrackInfo TrackInfo { get { return TrackInfoData.datas[mTrackId]; } }

	public RaceType RaceType { get { return RaceType.datas[mRaceTypeId]; } }

	public bool IsReverse { get { return bIsReverse; } }

	public int RoundAmount { get { return mRoundAmount; } }

	public LimitType LimitType { get { return LimitInfoData.datas[mLimitTypeId]; } }

	public int LimitId { get { return mLimitId; } }

	// 计时赛 三星, 二星, 一星 的时间
	public float[] TimeLimitPassStandard { get { return mTimeLimitPassStandard; } }

	public int FirstPassRewardCoin { get { return mFirstPassRewardCoin; } }

	public int FirstPassRewardSkilPoint { get { return mFirstPassRewardSkillPoint; } }

	// 三星, 二星, 一星 的奖励
	public int[] StarRewardCoin { get { return mStarRewardCoin; } }

	public int[] StarRewardSkillPoint { get { return mStarRewardSkillPoint; } }

	public int RecordRewardCoin { get { return mRecordRewardCoin; } }

	public int RecordRewardSkillPoint { get { return mRecordRewardSkillPoint; } }

	// 考试门票
	public ShopInfo TicketInfo {
		// A negative shop id means no ticket and gives null.
		get { return mTicketShopId < 0 ? null : ShopInfoData.datas[mTicketShopId]; }
	}

	public int CurrentMostCoin {
		// Coins still on offer: the first-pass coin only while no star is earned, plus the
		// three-star and record coins. With 100, 50 and 20, that is 170 before the first clear and
		// 70 after.
		get { return (mUnlockStars == 0 ? mFirstPassRewardCoin : 0) + mStarRewardCoin[0] + mRecordRewardCoin; }
	}

	public int CurrentMostSkillPoint {
		// The same sum for skill points, except the first-pass part depends on
		// IsSkillPointObtained in PlayerPrefs, not on the star count.
		get { return (IsSkillPointObtained ? 0 : mFirstPassRewardSkillPoint) + mStarRewardSkillPoint[0] + mRecordRewardSkillPoint; }
	}

	// 得到过的最多星数
	public int UnlockStars {
		get { return mUnlockStars; }
		set {
			// Only raises the value: setting 2 when 3 is stored does nothing, so the stored value
			// is the best ever reached.
			if (value > mUnlockStars) {
				mUnlockStars = value;
				PlayerPrefs.SetInt(LEVEL_UNLOCK_STARS + mId, mUnlockStars);
			}
		}
	}

	// 最好成绩, 没有时为 -1
	public float RecordTime {
		get { return mRecordTime; }
		set {
			// Accepts only positive times, and only when no record exists or the new time is
			// faster. With 62.5 stored, 60.1 is saved, while 0 or 70 is ignored.
			if (value > 0f && (mRecordTime <= 0f || value < mRecordTime)) {
				mRecordTime = value;
				PlayerPrefs.SetFloat(LEVEL_RECORD_TIME + mId, mRecordTime);
			}
		}
	}

	public bool IsSkillPointObtained {
		// Read from PlayerPrefs on each access, not cached, so a write elsewhere under the same
		// key shows at once.
		get { return PlayerPrefs.GetInt(LEVEL_SKILL_POINT_OBTAINED + mId, 0) == 1; }
		set { PlayerPrefs.SetInt(LEVEL_SKILL_POINT_OBTAINED + mId, value ? 1 : 0); }
	}

	public bool IsSkillPointObtainedByPlay {
		get { return PlayerPrefs.GetInt(LEVEL_SKILL_POINT_BY_PLAY + mId, 0) == 1; }
		set { PlayerPrefs.SetInt(LEVEL_SKILL_POINT_BY_PLAY + mId, value ? 1 : 0); }
	}

	// 通关前失败的次数
	public int FailTimes { get { return mFailTimes; } }

	// 本次游戏中失败的次数
	public int FailCountAtime { get { return mFailCountAtime; } }

	public void Fail() {
		mFailCountAtime++;
		// The saved count grows only before the first clear; later failures raise the session
		// count alone.
		if (mUnlockStars == 0) {
			mFailTimes++;
			PlayerPrefs.SetInt(LEVEL_FAIL_TIMES + mId, mFailTimes);
		}
	}

	/// <summary>
	/// Stores the car GID and the nitro-fire and road-crash counts, and marks the record pending
	/// (1) unless the level is flagged (-1). The time is saved through RecordTime, not here.
	/// </summary>
	public void SaveRecord(RaceRegister hero) {
		PlayerPrefs.SetInt(LEVEL_RECORD_CAR + mId, hero.vehicle.carInfo.GID);
		PlayerPrefs.SetInt(LEVEL_RECORD_N2O + mId, hero.TotalN2OFireCount);
		PlayerPrefs.SetInt(LEVEL_RECORD_CRASH + mId, hero.TotalCrashRoadCount);
		if (!IsBlack()) {
			PlayerPrefs.SetInt(LEVEL_RECORD_STATE + mId, 1);
		}
	}

	public bool NeedUpload() {
		// A record is sent only when it has a real time and state 1; flagged (-1) and synced (0)
		// records are skipped.
		return mRecordTime > 0f && PlayerPrefs.GetInt(LEVEL_RECORD_STATE + mId, 0) == 1;
	}

	public bool IsBlack() {
		return PlayerPrefs.GetInt(LEVEL_RECORD_STATE + mId, 0) == -1;
	}

	public EntityRecord GetRecord() {
		EntityRecord record = new EntityRecord();
		int recordId = PlayerPrefs.GetInt(LEVEL_RECORD_ID + mId, -1);
		int car = PlayerPrefs.GetInt(LEVEL_RECORD_CAR + mId, -1);
		// A missing record id or car becomes null rather than -1.
		record.id = recordId < 0 ? null : (int?)recordId;
		record.levelId = mGID;
		record.cid = car < 0 ? null : (int?)car;
		// The time is sent in hundredths, truncated: 62.347 s becomes 6234.
		record.t = mRecordTime > 0f ? (int?)(int)(mRecordTime * 100f) : null;
		record.n2o = PlayerPrefs.GetInt(LEVEL_RECORD_N2O + mId, 0);
		record.crash = PlayerPrefs.GetInt(LEVEL_RECORD_CRASH + mId, 0);
		return record;
	}

	public static void UploadSuccess(EntityRecord record, ResponseRecordUpdate response) {
		LevelInfo info = null;
		// The loop has no break, so if two levels shared a GID the last one would win.
		for (int i = 0; i < LevelInfoData.datas.Length; i++) {
			if (LevelInfoData.datas[i].GID == record.levelId) {
				info = LevelInfoData.datas[i];
			}
		}
		// An unknown level or a missing response leaves the stored state unchanged.
		if (info == null || response == null) {
			return;
		}
		// A flagged result sets state -1, which stops SaveRecord from marking the record pending
		// again. Any status other than flagged or success leaves state 1, so NeedUpload stays
		// true.
		if (response.status == (int)OnlineController.Error.RESULT_BLACK) {
			PlayerPrefs.SetInt(LEVEL_RECORD_STATE + info.Id, -1);
		} else if (response.status == (int)OnlineController.Error.SUCCESS) {
			PlayerPrefs.SetInt(LEVEL_RECORD_STATE + info.Id, 0);
			if (response.raceId.HasValue) {
				// The saved id becomes GetRecord's id on the next upload.
				PlayerPrefs.SetInt(LEVEL_RECORD_ID + info.Id, response.raceId.Value);
			}
		}
	}
}
