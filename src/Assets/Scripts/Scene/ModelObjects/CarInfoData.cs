
/// <summary>
/// 车辆信息列表，
/// 只是填充一些静态基本信息
/// </summary>
public class CarInfoData
{
    /// <summary>
    /// Each constant equals the car's index in datas and the id passed as its first constructor
    /// argument.
    /// </summary>
    public const int CAR_CAMARO = 0;
    public const int CAR_TESLA = 1;
    public const int CAR_PSCH911 = 2;
    public const int CAR_AUDIR8 = 3;
    public const int CAR_ASTNV8 = 4;
    public const int CAR_MSRT = 5;
    public const int CAR_BENZSLS = 6;
    public const int CAR_FERRARILA = 7;
    public const int CAR_LAMBO750 = 8;
    public const int CAR_MCLARENP1 = 9;
    public const int CAR_LAMBOVEN = 10;
    public const int CAR_PAGANI = 11;
    public const int CAR_KONEI = 12;
    public const int CAR_BUGATTI = 13;
    public const int CAR_LYKAN = 14;
    public const int CAR_SHELBY = 15;

    /// <summary>
    /// Used as the length of datas and as the loop bound for scans over datas and over
    /// UpgradeInfoData groups.
    /// </summary>
    public const int _ID_MAX = 16;
    /// <summary>
    /// Each constructor reads that car's saved state from PlayerPrefs when this static array is
    /// initialized. The fourth argument indexes ClassInfoData.datas: ids 0–2 use 3, ids 3–5 use 2,
    /// ids 6–10 use 1 and ids 11–15 use 0.
    /// </summary>
    public static readonly CarInfo[] datas = new CarInfo[_ID_MAX] {
       //车辆id，车辆gid，车辆名称对应国际化id，车辆类型，别名，购买信息id，试用购买信息id
        new CarInfo(0, 30001, 402, 3, "V01", 
            6, 22),
        new CarInfo(1, 30002, 403, 3, "V02", 
            7, 23),
        new CarInfo(2, 30003, 404, 3, "V03", 
            8, 24),
        new CarInfo(3, 30004, 405, 2, "V06", 
            9, 25),
        new CarInfo(4, 30006, 407, 2, "V05", 
            10, 26),
        new CarInfo(5, 30005, 406, 2, "V04", 
            11, 27),
        new CarInfo(6, 30007, 408, 1, "V07", 
            12, 28),
        new CarInfo(7, 30011, 412, 1, "V10", 
            13, 29),
        new CarInfo(8, 30008, 409, 1, "V08", 
            14, 30),
        new CarInfo(9, 30009, 410, 1, "V09", 
            15, 31),
        new CarInfo(10, 30010, 411, 1, "V11", 
            16, 32),
        new CarInfo(11, 30012, 413, 0, "V12",
            17, 33),
        new CarInfo(12, 30013, 414, 0, "V13",
            18, 34),
        new CarInfo(13, 30014, 415, 0, "V14",
            19, 35),
        new CarInfo(14, 30015, 416, 0, "V15", 
            20, 36),
        new CarInfo(15, 30016, 417, 0, "V16", 
            21, 37)
    };

    public CarInfoData()
    {}
}
