/// <summary>
/// Also sent nested inside RequestAwardRankUpdate as matchQueryReq.
/// </summary>
public class RequestAwardRankQuery : RequestQueryBase
{
    //[int] 用户账号ID（可供服务端查询用户信息）
    public int? userId { get; set; }

    // [int] 渠道
    public int? wmChannel { get; set; }

    //[int] 协议版本
    public int? protocolVer { get; set; }
}
