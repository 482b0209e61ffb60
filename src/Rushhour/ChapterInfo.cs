/*
 * Describes one chapter and keeps its lock state and unlocked-level count in PlayerPrefs, under a
 * key built from the chapter id. A chapter starts locked when no value is stored (-1).
 * UnlockChapter buys it through BuyInfoModel; on success, UnlockChapterImmidietly saves level 0
 * and fires the pending UI callback. UnlockNextLevel then raises the count one level at a time.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChapterInfo {

    private int mId;
    private int mGID;
    private int mNameStringId;
    private int mHintStringId;
    private int mShopInfoId;
    private int mRankId;
	private int mChapterType;
	private ShopInfo mShopInfo;
    private UIEventListener.VoidDelegate delUpdateUI;
	private bool bIsLocked;
	
	private const string UNLOCK_CHAPTER_LEVEL_TAG = "UnlockChapterLevel";
	/// <summary>
	/// -1 means locked; 0 to 6 counts unlocked levels.
	/// </summary>
	private int mUnlockLevel = -1;
    public ChapterInfo(int id, int gid, int nameStringId, int hintStringId,
        int chapterType, int shopInfoId, int rankId) {

        mId = id;
        mGID = gid;
        mNameStringId = nameStringId;
        mHintStringId = hintStringId;
        mShopInfoId = shopInfoId;
        mRankId = rankId;
		mChapterType = chapterType;
		mUnlockLevel = PlayerPrefs.GetInt(UNLOCK_CHAPTER_LEVEL_TAG + mId, -1);
		bIsLocked = mUnlockLevel == -1;
	}
	public int Id {
        get { return mId; }
    }
	public int GID {
        get { return mGID; }}
	
	public string NameString {
        get { return i18n.GetString(this.mNameStringId); }
	}
	public string HintString {
        get { return i18n.GetString(this.mHintStringId); }
	}
	public ShopInfo UnlockChapterShopInfo {
		// Writes the chapter name into the name and description of the shared ShopInfoData entry
		// on every read.
		get { mShopInfo = ShopInfoData.datas[mShopInfoId];
			mShopInfo.BuyInfo.Name = string.Format(i18n.GetString(mShopInfo.GoodNameId),NameString);
			mShopInfo.BuyInfo.Desc = string.Format(i18n.GetString(mShopInfo.HintId),NameString);
			return mShopInfo;}
	}
	public int ChapterType { get { return mChapterType; } }
    public int RankId { get { return mRankId; } }
	
    public List<LevelInfo> LevelInfos { get { return LevelInfoManager.GetLevelInfosByChapterId(this.mId);} }

    public int StarCount
    {
        get
        {
            int res = 0;
            // Reads the first six levels, so the chapter must have at least six LevelInfos.
            for (int index = 0; index < 6; ++index)
                res += LevelInfos[index].UnlockStars;
            return res;
		}
	}
	public void UnlockChapter(AbstractController parent, UIEventListener.VoidDelegate delAfterSuccess) {
		if (!bIsLocked)
			return;
		// A non-null callback means a purchase is already pending, so a second tap starts no new
		// one.
		if (this.delUpdateUI != null) {
			return;
		}
		this.delUpdateUI = delAfterSuccess;
		BuyInfoModel.Buy(UnlockChapterShopInfo.BuyInfo, parent, new Constant.VoidStringDelegate(UnlockChapterImmidietly), UnlockFail, false);

	}
	public void UnlockChapterImmidietly(string msg) {
		if(!bIsLocked)
			return;
		// Callers that unlock through rank progress pass null, which skips the toast.
		if (msg != null) {
			ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"),msg);
		}
		bIsLocked = false;
		mUnlockLevel =  0;
		PlayerPrefs.SetInt(UNLOCK_CHAPTER_LEVEL_TAG + mId,0);

        if (this.delUpdateUI != null)
        {
            this.delUpdateUI(null);
            this.delUpdateUI = null;
        }
        
	}
    /// <summary>
    /// Clears the pending callback so UnlockChapter can be tried again.
    /// </summary>
    private void UnlockFail(GameObject obj)
    {
        if (delUpdateUI != null)
        {
            delUpdateUI = null;
        }
    }
    /// <summary>
    /// 解锁下一关卡.
    /// </summary>
    public void UnlockNextLevel()
    {
        // Caps the count at 6: from 5 it becomes 6, and from 6 it stays at 6.
        if (mUnlockLevel >= 6)
        {return;}
        mUnlockLevel++;
        PlayerPrefs.SetInt(UNLOCK_CHAPTER_LEVEL_TAG + mId, mUnlockLevel);
	}
	
	public int CurrentUnlockLevel { get{ return mUnlockLevel;}	}

	public bool IsLocked(){return bIsLocked;
	}

}
