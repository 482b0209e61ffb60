/*
 * Body of one tab: a scrolling TableWidget filled page by page from a TableDataProvider, plus a
 * scroll bar and a button that moves to the top or to the player's own row. Start builds the table
 * and requests the first page. OnRequestCallback handles each reply by refreshing the rows, scroll
 * bar and self button, or by showing an error dialog. When a drag ends near the edge of the loaded
 * page, the next or previous page is requested. Reloads asked for while the tab is inactive wait
 * until OnEnable.
 */
using UnityEngine;

public class TabContent : MonoBehaviour
{
    public UIScrollBar scrollBar;
    public TableDataProvider dataProvider;
    public TableWidget tableWidget;
    public UILabel labelShowSelf;
    public GameObject tabButtom;
    public Transform self;

	// Use this for initialization
    private GameObject cachedGameObject;
    /// <summary>
    /// The offset and first row of the latest request. InvalidateData uses them to repeat the
    /// request, and the drag handler uses the offset to avoid sending the same one twice.
    /// </summary>
    private int? requestPageOffset;
    private int? firstRow;
    private ViewOnline viewOnline;
    private ViewAwardRankOnline viewAwardRankOnline;
    private Constant.VoidVoidDelegate showSelfCallback;

	void Start ()
	{
		// The TableDataProvider may need to be set manually in the editor.
		if(dataProvider == null)
		{
			dataProvider = gameObject.GetComponent<TableDataProvider>();
		}

        Debug.Log("self.position+++++++++++++" + self.position);
        Vector3 bottomPos = tableWidget.CachedTransform.InverseTransformPoint(self.position);
        Debug.Log("bottomPos+++++++++" + bottomPos + "++++++rowheight" + tableWidget.rowHeight);
        tableWidget.height = (int)-bottomPos.y - tableWidget.rowHeight;
        tableWidget.height = 500;  // Temp Code for large device
        tableWidget.Create(dataProvider);
        tableWidget.SetDragFinished(OnTableDragFinished);
		// Make scroll bar correspond to table height.
		scrollBar.background.height = tableWidget.height;

        needInvalidate = false;

        OnStart();
       
        RequestDatas(null);
	}

    /// <summary>
    /// Runs a reload that InvalidateData postponed while the object was inactive.
    /// </summary>
    void OnEnable()
    {
        if(needInvalidate)
        {
            needInvalidate = false;
            InvalidateData();
        }
    }

    protected virtual void OnStart()
    {
        
    }

    public virtual void OnBottomBarClicked()
    {
        if (showSelfCallback != null) showSelfCallback();
    }

    void ShowTopCallback()
    {
        // If the loaded page does not start at row 0, page 0 is fetched with first row 0;
        // otherwise the table only scrolls to its top.
        if (dataProvider.GetPageOffset() != 0)
        {
            RequestDatas(0, 0); // go top
        }
        else
        {
            tableWidget.SetFirstRow(0);
            UpdateSelfButton();
        }
    }

    void FocusSelfCallback()
    {
        tableWidget.SetFirstRow(null);
        UpdateSelfButton();
    }

    void RequestSelfCallback()
    {
        RequestDatas(null);
    }

    void ShowSelfButton(int msg, Constant.VoidVoidDelegate cb)
    {
        // Without a label the callback is not replaced either, so OnBottomBarClicked keeps its
        // earlier action.
        if (labelShowSelf != null)
        {
            labelShowSelf.text = i18n.GetString(msg);
            showSelfCallback = cb;
        }
    }

    /// <summary>
    /// Picks the self button's action from the reply. A myPosition of -1 always leads back to the
    /// top. If the player's row is in the loaded page, the button scrolls to the top while that row
    /// is visible and focuses the row when it is not. Otherwise the button reloads with a null
    /// offset.
    /// </summary>
    void UpdateSelfButton()
    {
        int? myPosition = dataProvider.GetResponse().myPosition;
        if (myPosition == -1)
        {
            ShowSelfButton(329, ShowTopCallback); // Show Top5
        }
        else if (dataProvider.ContainsMySelf())
        {
            if (tableWidget.IsSelfVisiable())
            {
                ShowSelfButton(329, ShowTopCallback); // Show Top5
            }
            else
            {
                ShowSelfButton(328, FocusSelfCallback); // Focus Self
            }
        }
        else
        {
            ShowSelfButton(328, RequestSelfCallback); // Request Self
        }
    }

    protected virtual void AfterRequestCallback(int error)
    {
    }
    public GameObject CachedGameObject
    {
        get
        {
            if (cachedGameObject == null)
            {
                cachedGameObject = gameObject;
            }
            return cachedGameObject;
        }
    }
    public void Turn(bool show)
    {
        CachedGameObject.SetActive(show);
        tabButtom.SetActive(show);
    }

    public virtual void RequestDatas(int? pageOffset, int? firstRow = null)
    {
        this.requestPageOffset = pageOffset;
        this.firstRow = firstRow;

        dataProvider.RequestDatas(pageOffset, OnRequestCallback);

    }



    void RefreshTable()
    {
        tableWidget.RefreshData(firstRow);
        // The first row applies to one refresh only; InvalidateData later repeats the request
        // without it.
        this.firstRow = null;
    }

    /// <summary>
    /// The rows are refreshed first because the scroll bar reads the table's first row and the self
    /// button reads row visibility. A nonzero status in a successful reply is handled as an error,
    /// and that status is what AfterRequestCallback receives.
    /// </summary>
    void OnRequestCallback(int error)
    {
        if (error == 0)
        {
            int? status = dataProvider.GetResponse().status;
            if(status == null || status == 0)
            {
                RefreshTable();
                UpdateScrollbar();
                UpdateSelfButton();
            }
            else
            {
                error = dataProvider.GetResponse().status.Value;
                ShowErrorMessage(error);                
            }
        }
        else
        {
            ShowErrorMessage(error);
        }
        AfterRequestCallback(error);
    }

    void UpdateScrollbar()
    {
        // Example: 100 rows in total and 5 visible rows give totalRows 95, a bar size of max(0.08,
        // 5/95) = 0.08, and a value of (page offset + first row) / 95.
        int totalRows = Mathf.Max(dataProvider.GetRowCount() - tableWidget.rowCount, tableWidget.rowCount);
        scrollBar.barSize = Mathf.Max(0.08f, (float)((float)tableWidget.rowCount / (float)totalRows));
        scrollBar.value = ((float)dataProvider.GetPageOffset() + (float)tableWidget.GetFirstRow()) / (float)totalRows;
    }

    void ShowErrorMessage(int error)
    {
        if(viewOnline == null)
        {
            viewOnline = NGUITools.FindInParents<ViewOnline>(CachedGameObject);
        }
        if (viewAwardRankOnline == null)
        {
            viewAwardRankOnline = NGUITools.FindInParents<ViewAwardRankOnline>(CachedGameObject);
        }

        // The online view is preferred as the dialog parent. Confirming repeats the last request,
        // and cancelling hides whichever view was found.
        GameObject dialogParent = viewOnline != null ? viewOnline.gameObject : viewAwardRankOnline.gameObject;
        OnlineController.Instance.ShowErrorMessage(error, dialogParent, ErrorDialogConfirm, ErrorDialogCancel);
    }

    void ErrorDialogConfirm(GameObject go)
    {
        InvalidateData();
    }

    bool needInvalidate = false;
    public virtual void InvalidateData()
    {
        // An inactive tab only sets a flag, and the request is sent when OnEnable runs.
        if (!CachedGameObject.activeSelf)
        {
            needInvalidate = true;
        }
        else
        {
            RequestDatas(requestPageOffset, firstRow);
        }

    }


    void ErrorDialogCancel(GameObject go)
    {
        if(viewOnline != null)
        {
            viewOnline.Hide(true);
        }
        if (viewAwardRankOnline != null)
        {
            viewAwardRankOnline.Hide(true);
        }
    }




    void OnTableDragFinished()
    {
        UpdateScrollbar();
        UpdateSelfButton();
        int firstRow = tableWidget.GetFirstRow();
        int lastRow = tableWidget.GetLastRow();
        TableDataProvider p = dataProvider;

        // Each page step is the provider's page size minus the visible rows, so neighbouring pages
        // overlap by one screen. With page size 20 and 5 visible rows the step is 15, and dragging
        // past row 20 at offset 0 with 100 rows requests offset 15 and first row 1.
        int pageSize = p.GetPageSize() - tableWidget.rowCount;
        if (lastRow >= p.GetPageSize())
        {
            int newOffset = p.GetPageOffset() + pageSize;
            int newFirstRow = 1;
            // Near the end the offset is clamped to the total minus the step, and the first row
            // moves by the excess: offset 75 steps to 90, which is clamped to 85 with first row 6.
            if (newOffset >= p.GetRowCount() - pageSize)
            {
                int tmpOffset = p.GetRowCount() - pageSize;
                newFirstRow += (newOffset - tmpOffset);
                newOffset = tmpOffset;
            }
            if (newOffset > p.GetPageOffset())
            {
                if (requestPageOffset != newOffset)
                {
                    RequestDatas(newOffset, newFirstRow);
                }
            }
        }
        else if (firstRow == 0 && dataProvider.GetPageOffset() > 0)
        {
            // Going up, offset 10 with step 15 gives -5, so the offset becomes 0 and the first row
            // becomes 14 - 5 = 9.
            int newOffset = p.GetPageOffset() - pageSize;
            int newFirstRow = pageSize - 1;
            if (newOffset < 0)
            {
                newFirstRow += (newOffset);
                newOffset = 0;
            }
            Debug.Log("OnTableDragFinished:" + requestPageOffset + ", newOffset:" + newOffset + "," + newFirstRow);
            if (requestPageOffset != newOffset)
            {
                RequestDatas(newOffset, newFirstRow);
            }
        }
    }
}
