/// <summary>
/// Looks up UI strings by id in StringData.data, indexed by language and then id. The language
/// starts at -1, which makes the first GetString call run InitCurrentLanguage. That call also
/// creates a GameObject named AndroidCallUnity with a YAdsController, unless one with that name
/// already exists. Whatever the system language is, the final assignment leaves the language set to
/// Chinese (0).
/// </summary>
public static class i18n
{
    private static int currentLanguage;

    static i18n()
    {
        currentLanguage = -1;
    }

    public static int CurrentLanguage
    {
        get
        {
            return currentLanguage;
        }
        set
        {
            // Values above Default (1) are ignored; a negative value is accepted and makes the
            // next GetString call run initialization again.
            if (value <= ((int)LanguageEnum.Default))
            {
                currentLanguage = value;
            }
        }
    }

    public static void InitCurrentLanguage()
    {
        UnityEngine.Debug.Log("!! InitCurrentLanguage ====== 设置中英问切换 0:中文 1:英文");
        if (UnityEngine.GameObject.Find("AndroidCallUnity") == null)
        {
            UnityEngine.GameObject go = new UnityEngine.GameObject() { name = "AndroidCallUnity" };
            go.AddComponent<YAdsController>();
        }
        switch (UnityEngine.Application.systemLanguage)
        {
            case UnityEngine.SystemLanguage.Chinese:
                currentLanguage = (int)LanguageEnum.Chinese;
                break;
            case UnityEngine.SystemLanguage.English:
                currentLanguage = (int)LanguageEnum.Chinese;
                break;
            default:
                currentLanguage = (int)LanguageEnum.Chinese;
                break;
        }
        currentLanguage = (int)LanguageEnum.Chinese;
    }

    public static string GetString(int id)
    {
        if (currentLanguage < 0)
        {
            InitCurrentLanguage();
        }
        // An id outside the table's second dimension throws IndexOutOfRangeException.
        return StringData.data[currentLanguage, id];
    }

    public enum LanguageEnum
    {
        Chinese = 0,
        English = 1,
        Default = (English)
    }
}
