/// <summary>
/// Bundles an account update request and a ranking query into one request.
/// </summary>
public class RequestAwardRankUpdate : RequestQueryBase
{
    //[RequestUserUpdate] 用户账号信息
    public RequestUserUpdate userUpdateReq { get; set; }

    //[RequestAwardRankQuery] 排行榜信息
    public RequestAwardRankQuery matchQueryReq { get; set; }
}
