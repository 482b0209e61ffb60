/*
 * Wraps one instantiated cell object and sizes its icon and label from a CellLayout. The
 * constructor picks one of three setups: button, text only, or icon with text. SetData later
 * writes a CellData's sprite and text into whichever of these parts exist.
 */
using UnityEngine;

[System.Serializable]
public class CellWidget
{
    const int ITEM_SPACE = 10;
    public UILabel label;
    public UISprite icon;
    public UIEventListener button;
    public BoxCollider boxCollider;
    public bool isButton;
    public GameObject obj;
    public CellWidget(GameObject go, Vector3 size, CellLayout layout, UIEventListener.VoidDelegate click = null)
    {
        icon = go.GetComponentInChildren<UISprite>();
        label = go.GetComponentInChildren<UILabel>();
        button = UIEventListener.Get(go);
        boxCollider = go.GetComponentInChildren<BoxCollider>();
        isButton = false;
        obj = go;
        // The usable width is the column's fraction of the row width minus ITEM_SPACE: 0.25 of 800
        // gives 200 - 10 = 190.
        int w = (int)(layout.width * size.x - ITEM_SPACE);
        // A button cell needs both a listener and a collider. With a click handler, the collider
        // spans the cell, the icon and label are centered, and the cell starts hidden. Without a
        // handler, the icon and label are hidden.
        if(button != null && boxCollider != null)
        {
            if(click != null)
            {
                button.onClick = click;
                boxCollider.size = new Vector3(w, layout.iconHeight + 20, 0);
                if (icon != null)
                {
                    icon.width = layout.iconWidth;
                    icon.height = layout.iconHeight;
                    icon.cachedTransform.localPosition = new Vector3(0, 0);
                    icon.gameObject.SetActive(true);
                }
                if(label != null)
                {
                    label.width = w - 20;
                    label.cachedTransform.localPosition = new Vector3(0, 0);
                    label.gameObject.SetActive(true);
                }
                obj.SetActive(false);
                isButton = true;
            }
            else
            {
                if (icon != null)
                {
                    icon.gameObject.SetActive(false);
                }
                if (label != null)
                {
                    label.gameObject.SetActive(false);
                }
            }
        }
        else if (icon == null)
        {
            label.width = w;
            if (layout.align == CellLayout.CellAlign.LEFT)
            {
                label.pivot = UIWidget.Pivot.Left;
            }
        }
        else
        {
            icon.width = layout.iconWidth;
            icon.height = layout.iconHeight;
            // Example with w 190 and iconWidth 40: the icon goes to x -75, and the label goes to x
            // -45 with width 140.
            icon.cachedTransform.localPosition = new Vector3((layout.iconWidth - w) * 0.5f, 0f);
            label.width = w - layout.iconWidth - ITEM_SPACE;            // 10 is offset between icon & label, otherwise it goes to other cells
            label.cachedTransform.localPosition = new Vector3(layout.iconWidth + ITEM_SPACE - w * 0.5f, 0f);
        }        
    }

    public void SetData(CellData data)
    {
        SetSprite(data.iconAtlas, data.iconName);
        SetLabel(data.text);
    }

    public void SetLabel(string str)
    {
        if (label != null)
        {
            label.text = str;
        }
    }

    public void SetSprite(UIAtlas atlas, string sprite)
    {
        if (icon != null)
        {
            icon.atlas = atlas;
            icon.spriteName = sprite;
        }
    }

    public void Clear()
    {
        SetLabel(null);
        SetSprite(null, null);
    }
}
