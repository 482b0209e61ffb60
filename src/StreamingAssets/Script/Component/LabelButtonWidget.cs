/*
 * Square image button with a text label whose colour follows the enabled state. Disabling with
 * changeColor saves the label colour and greys it, and enabling restores the saved colour, on top
 * of the base class's background and button handling.
 */
using UnityEngine;
/// <summary>
/// Button背景是1*1的方形, 并且带有文本Label
/// </summary>
public class LabelButtonWidget : ImageButtonWidget {
    string normalSpName;

    #region ui
    public UILabel label;
    /// <summary>
    /// Starts as white, so Enabled(true) without an earlier Disabled(true) sets the label to white.
    /// </summary>
    private Color labelColor = new Color(1f, 1f, 1f);
    #endregion
	
    // Use this for initialization
    void Awake () {
        AdaptView();
        normalSpName = imgBG.spriteName;
    }

    public override void Start() {
    }

    public void SetLabel(string txt) {
        label.text = txt;
    }

    public void SetLabel(int labelId) {
        SetLabel(i18n.GetString(labelId));
    }

    public void SetLabelSize(int size) {
        label.fontSize = size;
    }

    public void SetLabelColor(Color c) {
        label.color = c;
    }

    public GameObject GetObjLabel() {
        return label.gameObject;
    }

    public override void Disabled() {
        Disabled(true);
    }

    /// <summary>
    /// The current colour is saved before the grey is applied so Enabled(true) can put it back.
    /// </summary>
    public override void Disabled(bool changeColor) {
        base.Disabled(changeColor);
        if (changeColor) {
            labelColor = label.color;
            label.color = new Color(0.6f, 0.6f, 0.6f);
        }
    }

    public override void Enabled() {
        Enabled(true);
    }

    public override void Enabled(bool changeColor) {
        base.Enabled(changeColor);
        if (changeColor) {
            label.color = labelColor;
        }
    }

    /// <summary>
    /// The label's depth is shifted by the same amount as the two sprites, keeping their relative
    /// order.
    /// </summary>
    public override void AdjustDepth(int minDepth) {
        base.AdjustDepth(minDepth);
        label.depth += minDepth;
    }
}
