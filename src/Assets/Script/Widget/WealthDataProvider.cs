/*
 * Supplies the wealth ranking rows to the shared table. It builds a user-list request, casts the
 * server reply to ResponseUserQuery, and fills eight columns per user through the base class's
 * SetColData helpers, which write into one reused row buffer.
 */
using UnityEngine;

public class WealthDataProvider : TableDataProvider
{
    public UIAtlas atlasAvatar;
    public UIAtlas atlasBarge;
    public UIAtlas atlasIcons;

    private RequestUserQuery request;


    override protected int[] GetHeaderStrings()
    {
        return new int[] { 303, 304, 309, 310, 311, 312, 313, 314 };
    }

    override protected RequestQueryBase GetRequest()
    {
        // One request object is reused. PrepareCallServer in the base class later replaces the
        // pageSize set here with the provider's own pageSize field.
        if (request == null) request = new RequestUserQuery();
        request.queryType = 2;
        request.pageSize = 8;
        request.userId = OnlineSettings.UserID;
        return request;
    }

    public override CellData[] GetRowData(int row)
    {
        ResponseUserQuery result = (ResponseUserQuery)response;
        // row is an absolute rank, so the page offset is subtracted to index the loaded page: row
        // 23 with offset 20 reads userList[3].
        EntityUserInfo userInfo = result.userList[row - response.pageOffset.Value];
        return SetRowData(row, userInfo);
    }

    public override int GetRecordCount()
    {
        ResponseUserQuery result = (ResponseUserQuery)response;
        if (result != null && result.userList != null)
        {
            return result.userList.Count;
        }
        return 0;
    }

    public CellData[] SetRowData(int row, EntityUserInfo userInfo)
    {
        // Column 0 holds the 1-based rank. The returned array is the shared buffer, and the next
        // call overwrites it.
        SetColData(0, row + 1);
        SetColData(1, atlasAvatar, "Avatar_" + userInfo.icon, userInfo.name);
        string wealthName = WealthManager.GetWealthLevel(userInfo.wealth.Value).GetWealthName();
        SetColData(2, wealthName);
        SetColData(3, FormatLargeNumber(userInfo.wealth));
        SetColData(4, atlasAvatar, "Avatar_9", userInfo.car);
        if (userInfo.paint == 1000)
        {
            SetColData(5, i18n.GetString(334));
        }
        else
        {
            SetColData(5, userInfo.paint);
        }

        SetColData(6, atlasIcons, "IconN2O", userInfo.n2o);
        SetColData(7, atlasIcons, "IconCoin", FormatLargeNumber(userInfo.coin));

        return rowData;
    }
    protected override void CallServer(object request, Constant.VoidObjectDelegate callback)
    {
        OnlineController.Instance.ListUsers(request, callback);
    }
}
