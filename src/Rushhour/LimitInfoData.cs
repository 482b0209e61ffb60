/// <summary>
/// Table of the seven limit kinds. Each entry's id equals its array index, so datas[LIMIT_MAX_CAR]
/// is the LIMIT_MAX_CAR entry; the other two numbers become the entry's GID and hint string id.
/// </summary>
public class LimitInfoData {

	public const int LIMIT_ANY = 0;
	public const int LIMIT_ADVICE_CAR = 1;
	public const int LIMIT_ADVICE_CLASS = 2;
	public const int LIMIT_MAX_CAR = 3;
	public const int LIMIT_MAX_CLASS = 4;
	public const int LIMIT_CAR = 5;
	public const int LIMIT_CLASS = 6;

	public static readonly LimitType[] datas = new LimitType[] {
		new LimitType(LIMIT_ANY, 34001, 660),
		new LimitType(LIMIT_ADVICE_CAR, 34002, 661),
		new LimitType(LIMIT_ADVICE_CLASS, 34003, 662),
		new LimitType(LIMIT_MAX_CAR, 34004, 663),
		new LimitType(LIMIT_MAX_CLASS, 34005, 664),
		new LimitType(LIMIT_CAR, 34006, 665),
		new LimitType(LIMIT_CLASS, 34007, 666)
	};
}
