/*
 * Base class for paged table data; subclasses supply the header string ids, the request object,
 * the server call and the row contents. RequestDatas shows the waiting box, stores the callback
 * and offset, and queues PrepareCallServer with OnlineController. PrepareCallServer sets the
 * offset and page size and calls CallServer. Its reply reaches OnRequestCallback, which hides the
 * box, stores the response and calls the stored callback.
 */
using System;
using UnityEngine;

public class TableDataProvider : MonoBehaviour
{
    public int pageSize;
    public int columns;
    public CellLayout[] rowLayouts;

    public GameObject waitingBox;	// much simpler if an external box is provided, so we don't need an extra script
    protected Constant.VoidIntDelegate onDataCallback;
    /// <summary>
    /// One buffer of columns cells, allocated in Awake and overwritten for every row. A caller must
    /// use or copy it before asking for the next row.
    /// </summary>
    protected CellData[] rowData;
    private RequestQueryBase request;
    protected ResponseQueryBase response;
    private CellLayout[] headerLayouts;
    private CellData[] headerData;

    /// <summary>
    /// When set, each header and cell text is wrapped as color prefix + text + "[-]", which is
    /// NGUI's closing color tag.
    /// </summary>
    private string hiliColor;

    private int? pageOffset;

    protected UIEventListener.VoidDelegate delClick;



    virtual public void DelClick(GameObject go)
    {
        if (delClick != null)
        {
            delClick(go);
        }
    }

    virtual public bool NeedClick(int index)
    {
        return false;
    }

    public void SetClick(UIEventListener.VoidDelegate click)
    {
        delClick = click;
    }

    void Awake()
    {
        rowData = new CellData[columns];
        for (int i = 0; i < columns; i++)
            rowData[i] = new CellData();
    }
    virtual protected int[] GetHeaderStrings()
    {
        return null;
    }
    virtual protected RequestQueryBase GetRequest()
    {
        return null;
    }

    public ResponseQueryBase GetResponse()
    {
        return response;
    }

    public CellLayout[] GetHeaderLayout()
    {
        // Built once. Each header column copies the row column's width but is a centered text cell
        // with no icon.
        if (headerLayouts == null)
        {
            int len = rowLayouts.Length;
            headerLayouts = new CellLayout[len];
            for (int i = 0; i < len; i++)
            {
                headerLayouts[i] = new CellLayout(CellLayout.CellType.STR, CellLayout.CellAlign.CENTER, rowLayouts[i].width, 0, 0);
            }
        }
        return headerLayouts;
    }
    public CellData[] GetHeaderData()
    {
        // Cached on the first call, so HiliColor only affects headers if it is set before then.
        if (headerData == null)
        {
            int[] headerStrings = GetHeaderStrings();
            headerData = new CellData[columns];
            for (int i = 0; i < columns; i++)
            {
                if (hiliColor != null)
                {
                    headerData[i] = new CellData(hiliColor + i18n.GetString(headerStrings[i]) + "[-]");
                    continue;
                }
                headerData[i] = new CellData(i18n.GetString(headerStrings[i]));
            }
        }
        return headerData;
    }
    public CellLayout[] GetRowLayout()
    {
        return rowLayouts;
    }
    public string HiliColor
    {
        get { return hiliColor; }
        set { hiliColor = value; }
    }

    virtual public CellData[] GetRowData(int row)
    {
        return rowData;
    }
    public void SetColData(int col, string text)
    {
        if (hiliColor == null)
        {
            rowData[col].SetData(text);
        }
        else
        {
            rowData[col].SetData(hiliColor + text + "[-]");
        }
    }
    public void SetColData(int col, int? num)
    {
        // A null number becomes an empty string through Nullable ToString.
        SetColData(col, num.ToString());
    }
    public void SetColData(int col, UIAtlas iconAtlas, string iconName, string text)
    {
        if (hiliColor == null)
        {
            rowData[col].SetData(iconAtlas, iconName, text);
        }
        else
        {
            rowData[col].SetData(iconAtlas, iconName, hiliColor + text + "[-]");
        }
    }
    public void SetColData(int col, UIAtlas iconAtlas, string iconName, int? num)
    {
        SetColData(col, iconAtlas, iconName, num.ToString());
    }

    public void RequestDatas(int? pageOffset, Constant.VoidIntDelegate callback)
    {
        ShowWaiting(true);
        this.onDataCallback = callback;
        this.pageOffset = pageOffset;
        OnlineController.Instance.RequestQueue(PrepareCallServer);
    }

    private void PrepareCallServer()
    {
        request = GetRequest();
        // These fields replace whatever GetRequest put there.
        request.pageOffset = pageOffset;
        request.pageSize = pageSize;

        CallServer(request, OnRequestCallback);
    }

    virtual protected void CallServer(System.Object request, Constant.VoidObjectDelegate callback)
    {
    }

    virtual protected void OnRequestCallback(object request, object response, int error)
    {
        ShowWaiting(false);
        // A reply of another type leaves response null, and the callback is still called with the
        // error code.
        this.response = response as ResponseQueryBase;

        onDataCallback(error);
    }

    public void ShowWaiting(bool show)
    {
        waitingBox.SetActive(show);
    }

    public int GetRowCount()
    {
        int? totalCount = response.totalCount;
        if (totalCount == null) return 0;
        return (int)response.totalCount;
    }

    public int GetPageOffset()
    {
        return (int)response.pageOffset;
    }

    public virtual int GetPageSize()
    {
        return this.pageSize;
    }

    public string FormatLargeNumber(int? num)
    {
        // Numbers below 10000 are shown as they are. Above 100000 the whole number of
        // ten-thousands is shown; otherwise one decimal is kept. So 25000 gives "2.5W", 100000
        // gives "10.0W" and 250000 gives "25W".
        if (num == null || num < 10000) return num.ToString();
        if (num != null && num > 100000) return string.Format("{0}W", num / 10000);
        return string.Format("{0:F1}W", num.Value / 10000f);
    }

    public virtual int GetRecordCount()
    {
        return 0;
    }

    public bool ContainsMySelf()
    {
        if(response != null)
        {
            // myPosition is absolute; it lies in the loaded page when its distance from pageOffset
            // is below GetRecordCount. Position 23 with offset 20 and 8 records gives 3, so the
            // result is true.
            int position = (int)response.myPosition - (int)response.pageOffset;
            if (position >= 0 && position < GetRecordCount())
                return true;
        }
        return false;
    }
}
