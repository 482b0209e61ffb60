public class RaceType
{
	public const int RACE_RANK = 0;
	public const int RACE_TIME = 1;
	public const int RACE_OUT = 2;
	public const int EGT_BATTLE = 3;

	/// <summary>
	/// Each entry's id equals its index and holds the string ids for mode name and description;
	/// EGT_BATTLE has no entry.
	/// </summary>
	public static readonly RaceType[] datas = new RaceType[] {
		new RaceType(RACE_RANK, 383, 386),
		new RaceType(RACE_TIME, 384, 387),
		new RaceType(RACE_OUT, 385, 388)
	};

	private int mId;
	private int mModeNameStringId;
	private int mDescStringId;

	public RaceType(int id, int modeNameStringId, int descStringId)
	{
		mId = id;
		mModeNameStringId = modeNameStringId;
		mDescStringId = descStringId;
	}

	public int Id { get { return mId; } }

	public string ModeName { get { return i18n.GetString(mModeNameStringId); } }

	public string Desc { get { return i18n.GetString(mDescStringId); } }
}
