/*
 * Upload response returning a record path and a list of award results.
 */
using System.Collections.Generic;

public class ResponseAwardRankRecode : ResponseQueryBase
{
    public string recordPath { get; set; }

    public List<EntityAwardRankResult> awardList { get; set; }
}
