/// <summary>
/// Static table of the six tracks, indexed by the TRACK_ constants, each of which equals its
/// entry's position. Every track has three nitro points, each with a lane string. For example, the
/// first track puts one centre pickup at 200, then left and right pickups at 600, then a centre
/// pickup at 1000.
/// </summary>
public class TrackInfoData {

	public const int TRACK_1 = 0;
	public const int TRACK_2 = 1;
	public const int TRACK_3 = 2;
	public const int TRACK_4 = 3;
	public const int TRACK_5 = 4;
	public const int TRACK_6 = 5;

	public static readonly TrackInfo[] datas = new TrackInfo[] {
		new TrackInfo(TRACK_1, 22001, "City", "Track01", "Track01", new float[] { 200f, 600f, 1000f }, new string[] { "C", "LR", "C" }),
		new TrackInfo(TRACK_2, 22002, "Harbor", "Track02", "Track02", new float[] { 250f, 650f, 1050f }, new string[] { "L", "CR", "R" }),
		new TrackInfo(TRACK_3, 22003, "Desert", "Track03", "Track03", new float[] { 300f, 700f, 1100f }, new string[] { "R", "LC", "L" }),
		new TrackInfo(TRACK_4, 22004, "Mountain", "Track04", "Track04", new float[] { 200f, 600f, 1000f }, new string[] { "LR", "C", "LR" }),
		new TrackInfo(TRACK_5, 22005, "Forest", "Track05", "Track05", new float[] { 250f, 650f, 1050f }, new string[] { "C", "LCR", "C" }),
		new TrackInfo(TRACK_6, 22006, "Snow", "Track06", "Track06", new float[] { 300f, 700f, 1100f }, new string[] { "L", "R", "LR" })
	};
}
