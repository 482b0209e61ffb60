/// <summary>
/// Carries the player's name and phone fields along with the user and match IDs.
/// </summary>
public class RequestGetAwardQuery : RequestQueryBase
{
    //[int] 用户账号ID（可供服务端查询用户信息）
    public int? userId { get; set; }
    //[int] 对局ID
    public int? matchId { get; set; }

    //[string] 用户名
    public string userName { get; set; }
    //[string] 用户真实姓名
    public string realName { get; set; }
    //[string] 用户手机
    public string phoneNum { get; set; }

    //[int] 协议版本
    public int? protocolVer { get; set; }
}
