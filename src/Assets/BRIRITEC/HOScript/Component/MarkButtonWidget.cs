/*
 * Square image button with an icon, two labels and a count mark in the corner. Unlike
 * IconButtonWidget, the mark is never created here, so markLabel must be assigned before
 * SetMarkValue is called.
 */
using UnityEngine;

/// <summary>
/// Button背景是1*1的方形, 并且带有标记
/// </summary>
public class MarkButtonWidget : ImageButtonWidget {
    #region ui
    public UISprite icon;
    public UILabel label;//如果没有子文本控件，那么显示的内容就是label, 否则label可用作分类label
    public UILabel labelSub;
    public ItemMarkCornerWidget markLabel;
    #endregion

    // Use this for initialization
    void Awake () {
        AdaptView();
    }

    public override void Start() {
        
    }

    public void SetIcon(string iconName) {
        icon.spriteName = iconName;
    }

    public void SetLabel(string txt) {
        label.text = txt;
    }

    public void SetLabel(int labelId) {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabelSub(string txt) {
        labelSub.text = txt;
    }

    public void SetLabelSub(int labelId) {
        SetLabelSub(i18n.GetString(labelId));
    }

    /// <summary>
    /// A positive value shows the mark with that number; zero or less hides it.
    /// </summary>
    public void SetMarkValue(int val) {
        if (val > 0) {
            markLabel.Show();
            markLabel.SetValue(val);
        } else {
            markLabel.Hide();
        }
    }
}
