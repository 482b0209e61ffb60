/*
 * Ranking response carrying the server's current time and the list of ranking entries.
 */
using System.Collections.Generic;

public class ResponseAwardRank : ResponseQueryBase
{
    //[long] 正确返回当前Unixtime时间(格式：1464782266564)，之后24H内不重复加运营参数
    public long? curDate { get; set; }

    //[AwardRankBlock] 排行榜数据
    public List<EntityAwardRank> matchList { get; set; }
}
