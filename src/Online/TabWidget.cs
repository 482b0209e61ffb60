/*
 * Tab strip that labels each page from consecutive localized strings and selects the starting tab.
 * When a page turns on, the previously selected page is hidden and the new index is recorded for
 * OnBottomBarClicked. Invalidate asks every page's content to reload.
 */
using UnityEngine;

public class TabWidget : AbstractWidget
{

    public TabPage[] pages;

    private int pageIndex = -1;

    // Use this for initialization
    public void Start()
    {
        base.Start();
        for (int i = 0; i < pages.Length; i++)
        {
            pages[i].init(i, i18n.GetString(299 + i), OnTabOn, OnTabOff);
        }
        SetSelected(ViewOnline.FistTab);
    }


    void OnTabOn(GameObject go, float index)
    {
        if (pageIndex >= 0)
        {
            pages[pageIndex].SetSelected(false);
        }
        pageIndex = (int)index;
    }

    void OnTabOff(GameObject go, float index)
    {
    }

    public void SetSelected(int index)
    {
        pages[index].SetSelected(true);
    }

    public void OnBottomBarClicked()
    {
        pages[pageIndex].tabContent.OnBottomBarClicked();
    }

    public void Invalidate()
    {
        for (int i = 0; i < pages.Length; i++)
        {
            pages[i].tabContent.InvalidateData();
        }
    }
}
