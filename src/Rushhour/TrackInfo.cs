/// <summary>
/// Read-only description of one track: id, GID, display name, scene name, picture name and nitro
/// pickups. N2OPoints and N2OCounts are parallel arrays, so entry i gives one pickup's distance and
/// its lane letters. The getters return the stored arrays themselves, so callers can change their
/// contents.
/// </summary>
public class TrackInfo {

	private int mId;
	private int mGID;
	private string mTrackName;
	private string mModelName;
	private string mTrackPic;
	private float[] mN2OPoints;
	private string[] mN2OCounts;

	public TrackInfo(int id, int gid, string trackName, string modelName, string trackPic,
		float[] n2oPoints, string[] n2oCounts) {
		mId = id;
		mGID = gid;
		mTrackName = trackName;
		mModelName = modelName;
		mTrackPic = trackPic;
		mN2OPoints = n2oPoints;
		mN2OCounts = n2oCounts;
	}

	public int Id { get { return mId; } }

	public int GID { get { return mGID; } }

	public string TrackName { get { return mTrackName; } }

	// 赛道场景名
	public string ModelName { get { return mModelName; } }

	public string TrackPic { get { return mTrackPic; } }

	// 氮气点在赛道上的距离
	public float[] N2OPoints { get { return mN2OPoints; } }

	// 每个氮气点的位置: L 左, C 中, R 右
	public string[] N2OCounts { get { return mN2OCounts; } }
}
