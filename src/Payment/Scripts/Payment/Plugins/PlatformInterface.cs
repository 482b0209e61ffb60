/// <summary>
/// 设备与SDK接口, PlatformAndroid 与 PlatformEditor 实现
/// </summary>
public interface PlatformInterface
{
    /// <summary>
    /// The Sys_ members read device facts as strings and perform device actions such as copying
    /// text, vibrating or dialing.
    /// </summary>
    string Sys_GetModel();
    string Sys_GetVersionName();
    string Sys_GetIMSI();
    string Sys_GetIMEI();
    string Sys_GetMAC();
    string Sys_GetGSM();
    string Sys_GetSign();
    void Sys_CopyText(string text);
    void Sys_Comment();
    void Sys_Vibrate(int ms);
    void Sys_CallPhone(string number);
    bool Sys_CheckAppInstalled(string packageName);

    /// <summary>
    /// The Push_ setters store values used by push sign-in; Push_LaunchedFromPush reports how the
    /// app was started.
    /// </summary>
    void Push_SetUserName(string name);
    void Push_SetArchiveIndex(int index);
    void Push_SetNeedPush(bool needPush);
    void Push_SetSigninType(string type);
    void Push_SetSigninCount(int count);
    void Push_Signin();
    bool Push_LaunchedFromPush();

    /// <summary>
    /// The Pay_ members pick the active payment plugin by int id, place orders, report channel ids
    /// and forward log lines.
    /// </summary>
    int Pay_GetPluginID();
    int Pay_GetActivePluginID();
    bool Pay_SetActivePlugin(int id);
    bool Pay_getSettingSDKExit();
    bool Pay_Exit();
    string Pay_GetUMengChannelID();
    string Pay_GetUMengMainChannelID();
    string Pay_GetWMChannelID();
    /// <summary>
    /// Four plain strings whose meaning is set by each caller, not by this signature.
    /// </summary>
    void Pay_Order(string arg1, string arg2, string arg3, string arg4);
    void Pay_Log(string tag, string msg);
    void Pay_OnGamePause();

    void AdjustEvent(string eventId);
    void MM_OnEvent(string eventId, string label);

    /// <summary>
    /// The UMeng_ members report events, level progress, payments and item use, and read remote
    /// config values by key.
    /// </summary>
    void UMeng_OnEvent(string eventId, string label);
    void UMeng_StartLevel(string level);
    void UMeng_FailLevel(string level);
    void UMeng_FinishLevel(string level);
    /// <summary>
    /// The two overloads record money against coins or against an item with a count and unit price;
    /// source is a plain int.
    /// </summary>
    void UMeng_Pay(double money, double coin, int source);
    void UMeng_Pay(double money, string item, int number, double price, int source);
    void UMeng_Buy(string item, int number, double price);
    void UMeng_Use(string item, int number, double price);
    void UMeng_Bonus(string item, int num, double price, int trigger);
    void UMeng_FlushData();
    string UMeng_GetConfigParams(string key);
    void UMeng_SetPlayerLevel(int level);

    void QX_SetLevel(int level);
    void QX_SetHomeShowInterstitial(bool show);
}
