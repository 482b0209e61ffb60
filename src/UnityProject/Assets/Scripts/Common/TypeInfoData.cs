/// <summary>
/// Integer codes for currency and item types used by purchase code, such as T_RMB paid through
/// Payment and T_COIN for coins, plus one TypeInfo per code in code order; _ID_MAX is one past the
/// highest code.
/// </summary>
public class TypeInfoData
{
	public const int T_RMB = 0;
	public const int T_COIN = 1;
	public const int T_CAR = 2;
	public const int T_N2O = 3;
	public const int T_PNT = 4;
	public const int T_URD = 5;
	public const int T_CPT = 6;
	public const int T_TKT = 7;
	public const int T_GIFT = 8;
	public const int T_GBC = 9;

	public const int _ID_MAX = 10; 
	public static readonly TypeInfo[] datas = {
		new TypeInfo(0,41001,449),
		new TypeInfo(1,41002,450),
		new TypeInfo(2,41003,451),
		new TypeInfo(3,41004,452),
		new TypeInfo(4,41005,453),
		new TypeInfo(5,41006,454),
		new TypeInfo(6,41007,455),
		new TypeInfo(7,41008,456),
		new TypeInfo(8,41009,457),
		new TypeInfo(9,41010,458),
	};
}
