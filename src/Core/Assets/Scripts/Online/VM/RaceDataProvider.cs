/*
 * Supplies pages of per-level race records to a table. The query built by GetRequest goes to
 * OnlineController.ListRecords through CallServer, and rows are built from the response held in
 * base.response.
 */
using System;
using UnityEngine;

public class RaceDataProvider : TableDataProvider {
    public int levelId;
    public int? carId;
    /// <summary>
    /// Atlas asssets
    /// </summary>
    public UIAtlas atlasAvatar;
    public UIAtlas atlasBarge;
    public UIAtlas atlasIcons;
    //Server Request&&Response

    private RequestRecordQuery request;

    
    /// <summary>
    /// String ids for the seven column headers, one for each column that SetRowData fills.
    /// </summary>
    protected override int[] GetHeaderStrings() {
        return new int[]{ 303, 304
            , 305, 315
            , 316, 317, 318};
    }
    /// <summary>
    /// One request object is reused and refreshed on each call. A null carId is left out of the
    /// JSON, and eight records are asked for per page.
    /// </summary>
    protected override RequestQueryBase GetRequest() {
        if (request == null) {
            request = new RequestRecordQuery();
        }
        
        request.carId = carId;
        request.levelId = levelId;
        request.pageSize = 8;
        request.userId = OnlineSettings.UserID;
        return request;
    }
    public override CellData[] GetRowData(int row) {
        ResponseRecordQuery response = (ResponseRecordQuery)base.response;
        // row is an absolute rank index; subtracting the page's offset gives the index within this
        // page. For example, pageOffset 8 and row 10 read recordList[2].
        EntityRecord record= response.recordList[row - base.response.pageOffset.Value];
        return SetRowData(row,record);
    }
    public override int GetRecordCount() {
        ResponseRecordQuery response = (ResponseRecordQuery)base.response;
        if (response != null && response.recordList != null)
            return response.recordList.Count;
        else
            return 0;
    }
    public CellData[] SetRowData(int row, EntityRecord record) {
        // Rank is shown one-based.
        SetColData(0, row+1);
        SetColData(1, atlasAvatar, "Avatar_" + record.icon, record.name);
        // skill.Value throws if the record carries no skill.
        int skill = record.skill.Value;
        ArchiveInfo archiveInfo = ArchiveInfoManager.GetArchivementBySkillPoint(skill);
        SetColData(2,atlasBarge, archiveInfo.Icon , archiveInfo.ArchiveName);
        // t is in hundredths of a second, so 1235 is shown as 12.35 seconds.
        SetColData(3, Utils.ConvertTime2String(((float)record.t) / 100f));
        CarInfo carInfo = CarInfoManager.GetCarInfoByGID(record.cid.Value);
        SetColData(4, carInfo.CarName);
        SetColData(5, atlasIcons, "IconN2O", record.n2o);
        SetColData(6, record.crash);
        return rowData;
    }
    protected override void CallServer(System.Object request, Constant.VoidObjectDelegate callback) 
    {
        OnlineController.Instance.ListRecords(request, callback);
    }

}
