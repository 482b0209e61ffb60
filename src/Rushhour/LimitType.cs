/// <summary>
/// Limit descriptor whose id, GID and string id are fixed at construction. Hint looks up the string
/// through i18n on every read, and the nested enum aliases only ids 0 to 4.
/// </summary>
public class LimitType {

	public enum Type {
		ANY = LimitInfoData.LIMIT_ANY,
		MIN = LimitInfoData.LIMIT_ADVICE_CAR,
		AVG = LimitInfoData.LIMIT_ADVICE_CLASS,
		MAX = LimitInfoData.LIMIT_MAX_CAR,
		BAR = LimitInfoData.LIMIT_MAX_CLASS
	}

	private int mId;
	private int mGID;
	private int mHintStringId;

	public LimitType(int id, int gid, int hintStringId) {
		mId = id;
		mGID = gid;
		mHintStringId = hintStringId;
	}

	public int Id { get { return mId; } }

	public int GID { get { return mGID; } }

	public string Hint { get { return i18n.GetString(mHintStringId); } }
}
