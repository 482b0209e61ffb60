/// <summary>
/// Supplies the tip for the loading screen, and always returns an empty string.
/// </summary>
public class TipInfoModel
{
    public static string GetRandomTip()
    {
        return string.Empty;
    }
}
