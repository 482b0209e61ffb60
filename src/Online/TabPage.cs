/*
 * Pairs a tab button with its content. When the button turns on, the content is shown before the
 * caller's delegate runs. The off delegate goes straight to the button, and SetSelected switches
 * the button and the content together.
 */
using UnityEngine;

public class TabPage : AbstractWidget
{
    private UIEventListener.FloatDelegate delOn;

    public TabButton tabTitle;
    public TabContent tabContent;

    // Use this for initialization
    public void init(int index, string title, UIEventListener.FloatDelegate delOn,
        UIEventListener.FloatDelegate delOff)
    {
        this.delOn = delOn;
        tabTitle.SetButtonInfo(index, title, OnTitleOn, delOff);
    }

    void OnTitleOn(GameObject go, float index)
    {
        tabContent.Turn(true);
		if( delOn != null )
			delOn( go, index );
    }

    public void SetSelected(bool show)
    {
        tabTitle.Turn(show);
        tabContent.Turn(show);
    }

}
