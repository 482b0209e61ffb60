/*
 * Tab header button with an on look and an off look. Awake records the background's original size.
 * Turn switches the sprite, label color and size, and reports the change to the delegates given in
 * SetButtonInfo. A click only ever turns the button on, so turning it off is left to the owning
 * tab logic.
 */
using UnityEngine;

public class TabButton : AbstractWidget
{
    private UIEventListener.FloatDelegate delOn;
    private UIEventListener.FloatDelegate delOff;
    private bool isOn;
    private int index;

    public UILabel label;
    public UISprite spriteBackground;

    private int btnWidth;
    private int btnHeight;    
	// Use this for initialization
	void Awake ()
    {
        AdaptView();
        btnWidth = spriteBackground.width;
        btnHeight = spriteBackground.height;
	}

    public override void Start()
    {
        base.Start();
        UIEventListener.Get(gameObject).onClick = SwitchState;
    }

    public void SetButtonInfo(int index, string txt, UIEventListener.FloatDelegate delOn, UIEventListener.FloatDelegate delOff)
    {
        this.index = index;
        label.text = txt;
        this.delOn = delOn;
        this.delOff = delOff;
    }

    public void Turn(bool on)
    {
        isOn = on;
        if (isOn)
        {
            spriteBackground.spriteName = "BtnMainTopBackground";
            label.color = Color.yellow;
            // A selected tab is drawn 24 by 8 units smaller than the size captured in Awake; the
            // off branch restores that size.
            spriteBackground.width = btnWidth - 24;
            spriteBackground.height = btnHeight - 8;
            if (delOn != null) delOn(null, index);
        }
        else
        {
            spriteBackground.spriteName = "BtnTitlebarBackground";
            label.color = Color.white;
            spriteBackground.width = btnWidth;
            spriteBackground.height = btnHeight;
            if (delOff != null) delOff(null, index);
        }
    }

    void SwitchState(GameObject go)
    {
        if (!isOn)
        {
            Turn(!isOn);
        }
    }

}
