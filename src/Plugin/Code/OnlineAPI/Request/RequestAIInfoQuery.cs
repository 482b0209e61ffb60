/// <summary>
/// A query keyed by user and match. Paging fields come from RequestQueryBase.
/// </summary>
public class RequestAIInfoQuery : RequestQueryBase
{
    //[int] 用户账号ID
    public int? userId { get; set; }
    //[int] 对局ID
    public int? matchId { get; set; }
    //[int] 协议版本
    public int? protocolVer { get; set; }
}
