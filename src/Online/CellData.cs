/*
 * Plain holders for table cells. CellData carries the icon atlas, sprite name and text for one
 * cell. CellLayout describes a column's type, alignment, width and icon size, and has a copy
 * constructor for duplicating a layout.
 */
using UnityEngine;
using System;

public class CellData
{
    public UIAtlas iconAtlas;
    public string iconName;
    public string text;

    public CellData()
    {
    }
    public CellData(string text)
    {
        this.text = text;
    }
    public CellData(UIAtlas iconAtlas, string iconName, string text)
    {
        SetData(iconAtlas, iconName, text);
    }

    /// <summary>
    /// Only the text changes; any icon set earlier stays in place.
    /// </summary>
    public void SetData(string text)
    {
        this.text = text;
    }

    public void SetData(UIAtlas iconAtlas, string iconName, string text)
    {
        this.iconAtlas = iconAtlas;
        this.iconName = iconName;
        this.text = text;
    }

}

[System.Serializable]
public class CellLayout
{
    public enum CellAlign { CENTER, LEFT, RIGHT };
    public enum CellType { STR, ICON, BOTH, BUTTON };
    public CellType type;
    public CellAlign align;
    /// <summary>
    /// Cells multiply this by the row width when they are placed, so it acts as a fraction of the
    /// row.
    /// </summary>
    public float width;
    public int iconWidth;
    public int iconHeight;

    public CellLayout()
    {        
    }

    public CellLayout(CellType type, CellAlign align, float width, int iconW, int iconH)
    {
        this.type = type;
        this.align = align;
        this.width = width;
        this.iconWidth = iconW;
        this.iconHeight = iconH;
    }

    public CellLayout(CellLayout other)
    {
        this.type = other.type;
        this.align = other.align;
        this.width = other.width;
        this.iconWidth = other.iconWidth;
        this.iconHeight = other.iconHeight;
    }
}
