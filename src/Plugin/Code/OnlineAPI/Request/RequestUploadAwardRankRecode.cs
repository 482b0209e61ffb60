/// <summary>
/// Uploads one match result with the car setup. The optional nitro and crash counts may stay null,
/// which is not the same as zero.
/// </summary>
public class RequestUploadAwardRankRecode : RequestQueryBase
{

    //[int] 用户账号ID（可供服务端查询用户信息）
    public int? userId { get; set; }

    // [int] 对局编号
    public int? matchId { get; set; }

    // [int] 对局时间(毫秒)
    public int? matchTime { get; set; }

    // [int] 当前使用赛车角色
    public int? carId { get; set; }

    //[int] 赛车等级
    public int? carLevel { get; set; }

    //[int] 赛车涂装
    public int? carPaint { get; set; }
    
    //[int] 本局中氮气次数(选填）
    public int? n2oCount { get; set; }

    //[int] 撞车次数(选填）
    public int? crashCount { get; set; }

    //[string] 用户名
    public string userName { get; set; }

    //[string] 用户真实姓名
    public string realName { get; set; }

    //[string] 手机
    public string phoneNum { get; set; }

    //[int] 协议版本
    public int? protocolVer { get; set; }
}
