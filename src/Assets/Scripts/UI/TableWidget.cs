/*
 * Lays out a scrolling table. Create builds a header and a fixed pool of pageSize rows from a
 * TableDataProvider, indexes the button cells in btnList, and sizes the clip panel. RefreshData
 * fills the pooled rows from the provider's current page, highlights the row at the response's
 * myPosition, then scrolls with SetFirstRow. Row visibility comes from the scroll view's y
 * position divided by rowHeight. Create must run first, because the other methods use the
 * provider, rows and drag panel it sets.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//整体的表格
public class TableWidget : AbstractWidget
{
	public int width;
	public int height;
	public int headerHeight;
	public int rowHeight;
	public int rowCount;
	public UIPanel clipPanel;
	public Transform scrollView;
	private int pageSize;


	private CellLayout[] mLayout;
	private TableRow mHeader;
	private TableRow[] mRows;
	private TableDataProvider dataProvider;

	private UIDraggablePanel dragPanel;
	
	public List<GameObject> btnList;	
	
	/// <summary>
	/// Fetches base.transform on first use and returns the stored reference after that.
	/// </summary>
	public Transform CachedTransform
	{
		get
		{
			if (this.cachedTransform == null)
			{
				this.cachedTransform = base.transform;
			}
			return this.cachedTransform;
		}
	}
	
	public void Create(TableDataProvider dataProvider)
	{
		// Each Create call scales the heights by Constant.ratioChanged, so a second call scales
		// the already scaled values again. rowCount is how many whole rows fit in height: height
		// 400 with a scaled rowHeight of 60 gives 6.
		rowHeight = (int)(rowHeight*Constant.ratioChanged);
		headerHeight = (int)(headerHeight*Constant.ratioChanged);
        rowCount = height / rowHeight;

		this.dataProvider = dataProvider;
		pageSize = dataProvider.pageSize;
		Vector3 headerPos = new Vector3(0, headerHeight * 0.5f, 0);
		Vector3 headerSize = new Vector3(width, headerHeight, 0);
		mHeader = TableRow.Create(CachedTransform, headerPos, headerSize, 
			dataProvider.GetHeaderLayout(), null);
		
		// HiliColor holds the grey code only while the header is filled and is set back to null
		// before any other row is built.
		dataProvider.HiliColor = "[949494]";
		mHeader.SetRowData(dataProvider.GetHeaderData());
		dataProvider.HiliColor = null;

		CellLayout[] mLayout = dataProvider.GetRowLayout();

		// Row i sits at y = -rowHeight/2 - i*rowHeight under scrollView. With rowHeight 60, rows
		// centre at -30, -90, -150 and so on, while the header sits above at +headerHeight/2.
		Vector3 rowPos = headerPos;
		rowPos.y = -rowHeight * 0.5f;
		Vector3 rowSize = headerSize;
		rowSize.y = rowHeight;
		mRows = new TableRow[pageSize];

		for (int i = 0; i < pageSize; i++)
		{
			mRows[i] = TableRow.Create(scrollView, rowPos - new Vector3(0, i * rowSize.y), rowSize ,mLayout,dataProvider.DelClick);
		}

		if (btnList == null)
		{
			btnList = new List<GameObject>();
		}

		if (btnList.Count != 0)
		{
			btnList.Clear();
		}
		
		// Rows are named by index and button cells as "row_col", such as "2_1". RefershTableButton
		// finds buttons by that name.
		for (int i = 0; i < pageSize; i++)
		{
			mRows[i].gameObject.name = ("" + i);
			for (int j = 0; j < mRows[i].mColumn; j++)
			{
				if (mRows[i].mCells[j].isButton)
				{
					mRows[i].mCells[j].obj.name = (i+"_"+j);
					btnList.Add(mRows[i].mCells[j].obj);
				}
			}
		  }
		// The clip area is width+400 wide and height tall. Its centre is at y = -height/2, so its
		// top edge is at y 0, where the first row's top sits.
		var clipRange = clipPanel.clipRange;
		clipRange.z = width+400;
		clipRange.w = height;
		clipRange.x = 0;
		clipRange.y = -clipRange.w * 0.5f;
		clipPanel.clipRange = clipRange;
		dragPanel = clipPanel.cachedGameObject.GetComponent<UIDraggablePanel>();
		Debug.Log("height++++++++++++" + height);
	}
	
	//显示或隐藏table 上面的按钮
	public void RefershTableButton(int row,int col,bool show)
	{
		// A missing or empty btnList does nothing. Otherwise each button whose name matches
		// "row_col" has its active state set to show.
		if (btnList == null || btnList.Count == 0)
		{
			return;
		}
		
		for (int i = 0; i < btnList.Count; i++)
		{
			if (btnList[i] != null && btnList[i].name.Equals(row+"_"+col))
			{
				btnList[i].SetActive(show);
			}
		}
	}

	public void SetDragFinished(UIDraggablePanel.OnDragFinished callback)
	{
		// dragPanel is found in Create, so this must be called after it.
		dragPanel.onDragFinished = callback;
	}

	public TableRow CreateRow(Transform parent)
	{
		// Clones the first pooled row, so it needs Create to have run with pageSize of at least 1.
		// The clone is reparented and reset to unit scale at the local origin.
		GameObject row = UnityEngine.Object.Instantiate(mRows[0].gameObject) as GameObject;
		TableRow tableRow = row.GetComponent<TableRow>();
		Transform trans = row.transform;
		trans.parent = parent;
		trans.localScale = Vector3.one;
		trans.localPosition = Vector3.zero;
		return tableRow;
	}

	public TableRow GetRow(int index)
	{
		return mRows[index];
	}

	public void RefreshData(int? firstRow)
	{
		int pageOffset = dataProvider.GetPageOffset();
		int rows = dataProvider.GetRowCount();
		// Reading Value requires the response to carry a position; a null myPosition throws here.
		int myPostion = dataProvider.GetResponse().myPosition.Value;
		for (int i = 0; i < pageSize; i++)
		{
			// Pooled row i shows data row pageOffset+i, and indexes at or past the row count are
			// cleared. With offset 20, 25 rows and pageSize 10, pooled rows 5 to 9 are cleared.
			int rowIndex = pageOffset + i;
			// The row at myPosition is built with yellow FFFF00 as HiliColor, which is set back to
			// null right after that row.
			if (rowIndex == myPostion)
			{
				dataProvider.HiliColor = "[FFFF00]";
			}
			if (rowIndex >= rows)
			{
				mRows[i].Clear();
			}
			else
			{
				mRows[i].SetRowData(dataProvider.GetRowData(rowIndex));
			}
			if (rowIndex == myPostion)
			{
				dataProvider.HiliColor = null;
			}
		}

		SetFirstRow(firstRow);
	}
    public int GetFirstRow()
    {
        // Scroll offset over rowHeight, truncated: y 130 with rowHeight 60 gives row 2.
        int firstRow = (int)(scrollView.localPosition.y / rowHeight);
        return firstRow;
    }
    public int GetLastRow()
    {
        // Adds the visible height before dividing: with y 130, height 400 and rowHeight 60,
        // (130+400)/60 gives row 8.
        int lastRow = (int)((scrollView.localPosition.y+height) / rowHeight);
        return lastRow;
    }

	public void SetFirstRow(int? firstRow)
	{
		// A null firstRow centres the view on myPosition. With position 35, offset 20 and rowCount
		// 6, it scrolls to row 35-20-3 = 12. Negative results clamp to 0, and a position of -1
		// goes to the top.
		if (firstRow == null)
		{
			int myPostion = dataProvider.GetResponse().myPosition.Value;
			if (myPostion == -1)
			{
				firstRow = 0;
			}
			else
			{
				firstRow = myPostion - dataProvider.GetPageOffset() - (int)(rowCount * 0.5f);
				if (firstRow < 0)
				{
					firstRow = 0;
				}
			}
		}
		Vector3 pos = new Vector3(0, firstRow.Value * rowHeight, 0);
		// MoveRelative gets the gap between the target y of firstRow*rowHeight and the scroll
		// view's current position.
		dragPanel.MoveRelative(pos - scrollView.localPosition);
	}

	public bool IsRowVisiable(int row)
	{
		int firstRow = GetFirstRow();
		// A row is visible from GetFirstRow up to, but not including, firstRow + rowCount.
		return row >= firstRow
			&& row < firstRow + rowCount;
	}

	public bool IsSelfVisiable()
	{
		int? myPos = dataProvider.GetResponse().myPosition;
		int j;
		// j is the caller's row relative to the current page. With a null myPosition, the else
		// branch reads Value of a null int? and throws InvalidOperationException, so the method
		// returns only when a position exists.
		if (myPos != null)
		{
			j=myPos.Value - dataProvider.GetPageOffset();
		}
		else
		{
			int? i = null;
			j = i.Value;
		}
		int? k = j;
		return IsRowVisiable(k.Value);
	
	}
}
