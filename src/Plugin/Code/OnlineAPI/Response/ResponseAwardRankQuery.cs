/*
 * Paged response holding the match ranking rows that MatchDataProvider shows.
 */
using System.Collections.Generic;

public class ResponseAwarkRankQuery : ResponseQueryBase
{
    #region "Request"
    //[EntityAwardRankItem[]] 对局排行榜列表
    public List<EntityAwardRankItem> rankList { get; set; }
    #endregion
}
