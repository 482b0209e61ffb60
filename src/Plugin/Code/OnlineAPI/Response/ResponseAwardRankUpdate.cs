/// <summary>
/// Combined reply with the account update result and the ranking query result.
/// </summary>
public class ResponseAwardRankUpdate : ResponseQueryBase
{
    // [ResponseUserUpdate] 账号信息回调
    public ResponseUserUpdate userUpdateRsp { get; set; }

     // [ResponseAwardRank] 排行榜信息回调
    public ResponseAwardRank matchQueryRsp { get; set; }
}
