// 文字id (StringData)
public static class I18nType
{
    /// <summary>
    /// Twelve ids in a row from 690 to 701; LevelView passes MAIN_LEVEL to i18n.GetString for its
    /// title-bar text.
    /// </summary>
    public const int COMMON_QUIT = 690;
    public const int MAIN_ABOUT = 691;
    public const int MAIN_GET_COINS = 692;
    public const int MAIN_GET_COINS_INFO = 693;
    public const int MAIN_LEVEL = 694;
    public const int MAIN_MATCHES = 695;
    public const int MAIN_RATE = 696;
    public const int MAIN_SETTING = 697;
    public const int MYPAINT_GET_CAR = 698;
    public const int MYPAINT_GET_COINS = 699;
    public const int MYPAINT_GET_N2O = 700;
    public const int PAINT_7 = 701;
}
