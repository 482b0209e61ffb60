/*
 * Builds the skill ranking table from user queries, eight users per page. GetRequest fills a
 * RequestUserQuery, CallServer sends it through OnlineController.ListUsers, and GetRowData turns
 * each EntityUserInfo in base.response into six columns.
 */
using System;
using UnityEngine;

public class SkillDataProvider : TableDataProvider {

    /// <summary>
    /// Atlas asssets
    /// </summary>
    public UIAtlas atlasAvatar;
    public UIAtlas atlasBarge;
    public UIAtlas atlasIcons;
    //Server Request&&Response

    private RequestUserQuery request = new RequestUserQuery();
    
    /// <summary>
    /// String ids for the six column headers, matching columns 0 to 5 in SetRowData.
    /// </summary>
    protected override int[] GetHeaderStrings() {
		return new int[]{ 303, 304
			,305, 306
			,307, 308};
    }
    protected override RequestQueryBase GetRequest() {
        if (request == null) {
            request = new RequestUserQuery();
        }
        request.pageSize = 8;
        request.queryType = 1;
        request.userId = OnlineSettings.UserID;
        return request;
    }
    public override CellData[] GetRowData(int row) {
        ResponseUserQuery response = (ResponseUserQuery)base.response;
        // Same offset rule as the race table: for example, pageOffset 8 and row 10 read
        // userList[2].
        EntityUserInfo userInfo = response.userList[row - base.response.pageOffset.Value];
        return SetRowData(row, userInfo);
    }
    public override int GetRecordCount() {
        ResponseUserQuery response = (ResponseUserQuery)base.response;
        if (response != null && response.userList != null)
            return response.userList.Count;
        else return 0;
    }
    public CellData[] SetRowData(int row, EntityUserInfo userInfo) {
        SetColData(0, row + 1);
        SetColData(1, atlasAvatar, "Avatar_" + userInfo.icon, userInfo.name);
        // skill.Value throws if the user has no skill. The same value picks the badge and fills
        // column 3.
        ArchiveInfo archiveInfo = ArchiveInfoManager.GetArchivementBySkillPoint(userInfo.skill.Value);
        SetColData(2, atlasBarge, archiveInfo.Icon, archiveInfo.ArchiveName);
        SetColData(3, userInfo.skill);
        SetColData(4, atlasIcons, "IconStarSelected", userInfo.star);
        SetColData(5, userInfo.exam);
        return rowData;
    }
    protected override void CallServer(System.Object request, Constant.VoidObjectDelegate callback) {
        OnlineController.Instance.ListUsers(request, callback);
    }
    
}
