/// <summary>
/// MatchDataProvider.GetRequest builds this once and reuses it, refilling every field on each call.
/// </summary>
public class RequestMatchRank : RequestQueryBase
{
    //[int] 用户账号ID（可供服务端查询用户信息）
    public int? userId { get; set; }
	//[int] 对局ID
    public int? matchId { get; set; }
  
    //[int] 协议版本
    public int? protocolVer { get; set; }
}
