/// <summary>
/// Holds fixed starting balances (10000 coins, 5 N2O), a sound delay in seconds, and the prefix and
/// names used for item images.
/// </summary>
public class GameData
{
    public const int VAL_INIT_COIN = 10000;
    public const int VAL_INIT_N2O = 5;
    public const float VAL_TIME_SOUND_BTN_CONTINUE = 1.0f;

    public static string ITEM_IMG_PRE = "item_";

    public enum ItemImgEnum
    {
        item_diamond,
        item_coin,
        item_gas,
        item_CAR_,
        item_n2o,
        item_dash,
        item_magnet,
        item_cross,
        IconCoin,
        IconN2O
    }
}
