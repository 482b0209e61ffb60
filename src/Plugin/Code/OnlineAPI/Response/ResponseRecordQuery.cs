/*
 * Paged response carrying a list of race records for the player.
 */
using System.Collections.Generic;

public class ResponseRecordQuery : ResponseQueryBase
{
    //[EntityRecord[]] 玩家对战历史记录列表
    public List<EntityRecord> recordList { get; set; }
}
