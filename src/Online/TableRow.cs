/*
 * Builds one table row from prefabs that Resources loads on first use and static fields then keep.
 * Create instantiates the row under the parent and calls InitCells, which lays the cells out left
 * to right and creates a text, button or icon cell for each layout. SetRowData fills the cells and
 * shows the row. Clear only hides the row so it can be reused.
 */
using UnityEngine;

public class TableRow : AbstractWidget
{
    private const string PREFAB_ROW = "Prefab/component/ItemTableRow";
    private const string PREFAB_CELL_ICON = "Prefab/Component/ItemTableCellIcon";
    private const string PREFAB_CELL_STR = "Prefab/Component/ItemTableCellStr";
    private const string PREFAB_CELL_BTN = "Prefab/Component/ItemTableCellBtn";
    public UIWidget widget;
    public BoxCollider collider;
    public CellWidget[] mCells;

    public int mColumn;

    private static GameObject prefabRow;
    private static GameObject prefabCellIcon;
    private static GameObject prefabCellStr;
    private static GameObject prefabCellBtn;

    public static TableRow Create(Transform parent, Vector3 centerPos, Vector3 size, CellLayout[] layouts, UIEventListener.VoidDelegate click = null)
    {
        if (prefabRow == null)
        {
            prefabRow = Resources.Load<GameObject>(PREFAB_ROW);
        }
        GameObject go = GameObject.Instantiate(prefabRow) as GameObject;
        Transform tr = go.transform;
        // The local position, rotation and scale are reset after parenting so the row sits exactly
        // in the parent's space.
        tr.parent = parent;
        tr.localPosition = centerPos;
        tr.localEulerAngles = Vector3.zero;
        tr.localScale = Vector3.one;

        TableRow tableRow = go.GetComponent<TableRow>();
        tableRow.InitCells(Vector3.zero, size, layouts, click);

        return tableRow;
    }

    void InitCells(Vector3 centerPos, Vector3 size, CellLayout[] layouts, UIEventListener.VoidDelegate click = null)
    {
        // These must be set before any cell is created, because the cell factories parent new
        // cells to cachedTransform.
        cachedTransform = transform;
        cachedGameObject = gameObject;
        mColumn = layouts.Length;
        mCells = new CellWidget[mColumn];
        // Horizontal layout from left to right
        centerPos.x = centerPos.x - size.x * 0.5f;
        for (int i = 0; i < mColumn; i++)
        {
            mCells[i] = CreateCell(centerPos, size, layouts[i], i, click);
            centerPos.x = centerPos.x + layouts[i].width * size.x;
        }
    }

    CellWidget CreateCell(Vector3 leftPos, Vector3 size, CellLayout layout, int col, UIEventListener.VoidDelegate click = null)
    {
        // Adding half the cell width gives the cell's center: -400 + 40 = -360 for the first cell
        // above.
        leftPos.x = leftPos.x + size.x * layout.width * 0.5f;
        if(layout.type == CellLayout.CellType.STR)
        {
            return CreateCellStr(leftPos, size, layout);
        }
        if(layout.type == CellLayout.CellType.BUTTON)
        {
            return CreateCellBtn(leftPos, size, layout, col, click);
        }
        // ICON and BOTH layouts share the icon prefab, and only BUTTON cells receive the click
        // handler.
        return CreateCellIcon(leftPos, size, layout);
    }

    CellWidget CreateCellBtn(Vector3 centerPos, Vector3 size, CellLayout layout, int col, UIEventListener.VoidDelegate click)
    {
        if (prefabCellBtn == null)
        {
            prefabCellBtn = Resources.Load<GameObject>(PREFAB_CELL_BTN);
        }

        GameObject go = GameObject.Instantiate(prefabCellBtn) as GameObject;
        Transform tr = go.transform;
        tr.parent = cachedTransform;
        tr.localPosition = centerPos;
        tr.localEulerAngles = Vector3.zero;
        tr.localScale = Vector3.one;

        CellWidget cell = new CellWidget(go, size, layout, click);

        return cell;
    }
    
    CellWidget CreateCellIcon(Vector3 centerPos, Vector3 size, CellLayout layout)
    {
        if (prefabCellIcon == null)
        {
            prefabCellIcon = Resources.Load<GameObject>(PREFAB_CELL_ICON);
        }

        GameObject go = GameObject.Instantiate(prefabCellIcon) as GameObject;
        Transform tr = go.transform;
        tr.parent = cachedTransform;
        tr.localPosition = centerPos;
        tr.localEulerAngles = Vector3.zero;
        tr.localScale = Vector3.one;

        CellWidget cell = new CellWidget(go, size, layout, null);

        return cell;
    }

    CellWidget CreateCellStr(Vector3 centerPos, Vector3 size, CellLayout layout)
    {
        if (prefabCellStr == null)
        {
            prefabCellStr = Resources.Load<GameObject>(PREFAB_CELL_STR);
        }

        GameObject go = GameObject.Instantiate(prefabCellStr) as GameObject;
        Transform tr = go.transform;
        tr.parent = cachedTransform;
        tr.localPosition = centerPos;
        tr.localEulerAngles = Vector3.zero;
        tr.localScale = Vector3.one;

        CellWidget cell = new CellWidget(go, size, layout, null);

        return cell;
    }


    /// <summary>
    /// datas must hold at least mColumn entries, and each cell takes the sprite and text of its own
    /// entry.
    /// </summary>
    public void SetRowData(CellData[] datas)
    {
        if(!cachedGameObject.activeSelf)
        {
            cachedGameObject.SetActive(true);
        }
        for(int i=0; i<mColumn; i++)
        {
            mCells[i].SetData(datas[i]);
        }
    }

    public void Clear()
    {
        cachedGameObject.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        base.Start();
        // A row click only logs; clickable behaviour comes from button cells.
        UIEventListener.Get(gameObject).onClick = OnRowClicked;
    }

    void OnRowClicked(GameObject go)
    {
        Debug.Log("OnRowClicked");
    }
}
