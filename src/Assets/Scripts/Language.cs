/// <summary>
/// Exposes i18n.LanguageEnum.Chinese as the integer constant CN.
/// </summary>
public static class Language
{
    public const int CN = (int)i18n.LanguageEnum.Chinese;
}
