/// <summary>
/// Declares only a nested listener interface that reports a changed setting as a string key with an
/// int value, and reports a back action.
/// </summary>
public class ItemSettingWidget : AbstractWidget
{
    public interface SettingChangedListener
    {
        void OnSettingChanged(string key, int val);
        void OnSettingBack();
    }
}
