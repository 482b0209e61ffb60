/*
 * Supplies one match's ranking as rows of a paged table. GetRequest builds the query and
 * CallServer sends it through OnlineController. The reply, held in the inherited response field,
 * is read through GetRecordCount and GetRowData. SetRowData formats each EntityAwardRankItem into
 * eight cells. NeedClick lets only rows with a replay file react to clicks.
 */
using UnityEngine;

public class MatchDataProvider : TableDataProvider
{
    public UIAtlas atlasAvatar;
    public UIAtlas atlasBarge;
    public UIAtlas atlasIcons;
    public UIAtlas atlasMatch;   
    public UIAtlas newAtlasIcons;

	/// <summary>
	/// Created once and reused; each GetRequest call overwrites its fields with current values.
	/// </summary>
	RequestMatchRank request;
    public ResponseAwarkRankQuery GetResponse()
    {
        return (ResponseAwarkRankQuery)response;
    }

    //获得表头数据
    protected override int[] GetHeaderStrings()
    {      
        // Eight header ids, one for each column that SetRowData fills.
        return new int[]{ 303, 304, 305, 315, 316, 317, 318, 43 };
    }

    protected override RequestQueryBase GetRequest()
    {
		if (request == null) {
			request = new RequestMatchRank ();
		}
		// The match id is read from AwardRankManager.CurrentEntity at call time, so switching the
		// current entity changes what the next request fetches.
		request.matchId = AwardRankManager.CurrentEntity.matchId;
		request.protocolVer = GameSettings.ProtocolVer;
		request.userId = OnlineSettings.UserID;
		return request;
    }

    public override void DelClick(GameObject go)
    {
		// Shows the waiting indicator before the base class handles the click.
		ShowWaiting(true); 
		base.DelClick(go); 
    }

    public override bool NeedClick(int index)
    {
        ResponseAwarkRankQuery responseRank = GetResponse();
        // A missing response or list, or an out-of-range index, gives false instead of throwing.
        if (responseRank != null && responseRank.rankList != null && index >= 0 && index < responseRank.rankList.Count)
        {
			if (!string.IsNullOrEmpty(responseRank.rankList[index].replayFile))
            {
                return true;
            }
			else
			{
				return false;  
			}	      
        }
		return false; 
    }    
    //获得每行数据
    public override CellData[] GetRowData(int row)
    {
        ResponseAwarkRankQuery response = (ResponseAwarkRankQuery)this.response;
        // row counts across pages while rankList holds one page, so the page offset is subtracted:
        // pageOffset 20 and row 23 read rankList[3].
        EntityAwardRankItem record = response.rankList[row - this.response.pageOffset.Value];
        return SetRowData(row, record);
    }

    //获得记录数目
    public override int GetRecordCount()
    {
        ResponseAwarkRankQuery response = GetResponse();
        if (response != null && response.rankList != null)
        {
            // Counts only the rows of the loaded page.
            return response.rankList.Count;
        }
        return 0;
    }

    /// <summary>
    /// 添加单条数据信息
    /// </summary>
    /// <param name="row">第几条数据</param>
    /// <param name="record">数据内容</param>
    public CellData[] SetRowData(int row, EntityAwardRankItem record)
    {
        // The rank shown is row + 1, so row 0 shows 1.
        SetColData(0, row + 1);  // 排名
        SetColData(1, atlasAvatar, "Avatar_" + record.userIcon, record.userName);	// 头像、用户名

		// skillPoint.Value and, below, matchTime.Value and carId.Value throw if the server left
		// them null.
		ArchiveInfo archive = ArchiveInfoManager.GetArchivementBySkillPoint (record.skillPoint.Value); 
		SetColData(2, archive.ArchiveName);  // 称号

        // matchTime is divided by 100 before formatting: 12345 becomes 123.45.
        SetColData(3, Utils.ConvertTime2String(record.matchTime.Value/100.0f));        // 成绩

		CarInfo carInfo = CarInfoManager.GetCarInfoByGID(record.carId.Value); 
		SetColData(4, carInfo.CarName);	// 赛车
		SetColData(5, atlasIcons, "IconN2O", record.n2oCount);  // 氮气数

        SetColData(6, record.crashCount); // 撞车数
        SetColData(7, newAtlasIcons, "IconPlay", string.Empty);              // 回放
        return rowData;
    }

	protected override void CallServer (object request, Constant.VoidObjectDelegate callback)
	{
        // Hands both the request and the callback to the shared OnlineController instance.
        OnlineController.Instance.ListMatchRank(request, callback);
	}   
}
