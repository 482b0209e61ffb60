/*
 * Holds one rank's data and whether the player earned it by exam, saved in PlayerPrefs under a key
 * built from the rank id. ObtainByExam records the pass, lifts skill points to this rank's
 * threshold and unlocks the chapters up to it.
 */
using UnityEngine;

public class ArchiveInfo {

	private const string OBTAIN_ARCHIVE_BY_EXAM = "ObtainArchiveByExam";
	private int mId;
	private int mGID;
	private int mNameStringId;
	private string mIcon;
	private int mSkillPoint;
	private bool bIsObtainedByExam;

    private int mN2OAddon;
	
	public ArchiveInfo(int id,int gid,int nameStringId,string icon,int skillPoint,int n2oAddon)
	{
		mId = id;mGID = gid;
		mNameStringId = nameStringId;
		mIcon = icon;
		mSkillPoint = skillPoint;
		bIsObtainedByExam = PlayerPrefs.GetInt(OBTAIN_ARCHIVE_BY_EXAM + mId,0) == 1;
        mN2OAddon = n2oAddon;
	}
	
	public int Id{
		get { return mId; }
	}
	
	public int GID{
		get { return mGID; }}
	
	public string ArchiveName{
		get { return i18n.GetString(this.mNameStringId); }}
	
	public string Icon{
		get { return this.mIcon; }}
	
	public string IconForeground{
		get { return this.mIcon + "_foreground"; }}

	public string IconLarge{
		// Ranks from RANK_5 up share RANK_5's icon; for example, id 7 yields "medal_05".
		get { return mId >= ArchiveInfoData.RANK_5 
			? ArchiveInfoData.datas[ArchiveInfoData.RANK_5].Icon
			: Icon ;}	
	}

    public int SkillPoint { get { return this.mSkillPoint; } }

	public bool IsObtainedByExam { get { return this.bIsObtainedByExam; } }
	
	public void ObtainByExam() {
		bIsObtainedByExam = true;
		PlayerPrefs.SetInt(OBTAIN_ARCHIVE_BY_EXAM + mId,1);
		// Points that are already higher are kept: passing rank id 3 (threshold 8000) with 9000
		// points leaves 9000.
		if (ArchiveInfoManager.SkillPoint < mSkillPoint)
			ArchiveInfoManager.SkillPoint = mSkillPoint;
		for(int i = 0;i<Id+1;i++){
			ChapterInfoData.datas[i].UnlockChapterImmidietly(null);
		}
	}

    public int N2OAddon { get { return this.mN2OAddon; } }
}
