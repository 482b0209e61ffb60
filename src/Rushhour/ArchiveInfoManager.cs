/*
 * Keeps the player's skill points in PlayerPrefs as a string and maps them to a rank from
 * ArchiveInfoData. Init must run before SkillPoint or any lookup that reads it, because the getter
 * parses the cached string. Adding points can raise the rank, which unlocks every chapter up to
 * that rank's index.
 */
using UnityEngine;

public class ArchiveInfoManager {
	public ArchiveInfoManager () {
	}

	private const string CURRENT_ARCHIVEMENT_SKILL_POINT = "CurrentArchivementSkillPoint";
	
	private static string mSkillPoint;

    public static int SkillPoint
	{
		get{
			return int.Parse(mSkillPoint);
		}
        set
        {
			// The value only goes up; a lower or equal assignment is ignored and nothing is saved.
			if(SkillPoint < value)
			{
			mSkillPoint = value.ToString ();
			PlayerPrefs.SetString(CURRENT_ARCHIVEMENT_SKILL_POINT, mSkillPoint);
			}
        }

	}

	public static void AddSkillPoint(int count)
	{
        Debug.Log("Add skill point : " + count);
		SkillPoint = int.Parse(mSkillPoint) + count;
		ArchiveInfo archive = GetCurrentArchivement();
		// At RANK_10 no chapters are unlocked here. Below it, chapters 0 through the rank id are
		// unlocked; for example, rank id 2 unlocks chapters 0, 1 and 2.
		if (archive.Id != ArchiveInfoData.RANK_10) {
			for(int i=0;i<= archive.Id;i++){
				ChapterInfoData.datas[i].UnlockChapterImmidietly(null);
				Debug.Log("Unlock chapter : " + ChapterInfoData.datas[i].NameString);
			}
		}

	}

	public static void Init()
	{
		mSkillPoint = PlayerPrefs.GetString (CURRENT_ARCHIVEMENT_SKILL_POINT, "0");
		ArchiveInfo archive = GetCurrentArchivement();
	}

    public static ArchiveInfo GetCurrentArchivement()
    {

        // Scans from the highest rank down. With 5000 points the first threshold not above it is
        // 4000, so index 2 is pushed to the platform and returned.
        for (int i = ArchiveInfoData._ID_MAX - 1; i >= 0; --i)
        {
            if (ArchiveInfoData.datas[i].SkillPoint <=SkillPoint)
            {
                PlatformUtil.Instance.Push_SetArchiveIndex(i);
                return ArchiveInfoData.datas[i];
            }
        }

        return ArchiveInfoData.datas[ArchiveInfoData.RANK_1];
    }

    public static ArchiveInfo GetArchivementBySkillPoint(int skillPoint)
    {
        for (int i = ArchiveInfoData._ID_MAX - 1; i >= 0; --i)
        {
            if (ArchiveInfoData.datas[i].SkillPoint <= skillPoint)
            {
                return ArchiveInfoData.datas[i];
            }
        }

        return ArchiveInfoData.datas[ArchiveInfoData.RANK_1];
    }

    public static ArchiveInfo GetArchivementById(int id)
    {
        return ArchiveInfoData.datas[id];
    }

    public static int PassCount
    {
        get
        {
            int passCount = 0;
            for (int i = ArchiveInfoData._ID_MAX - 1; i >= 0; --i)
            {
                if (ArchiveInfoData.datas[i].IsObtainedByExam)
                    ++passCount;
            }
            return passCount;
        }

    }
}
