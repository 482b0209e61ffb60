/*
 * Two-state switch made of an "on" and an "off" LabelButtonWidget. A click anywhere on the widget
 * flips isOn and restyles both buttons, and ShowState fires delOn or delOff only for user clicks,
 * not for TurnOn or TurnOff. Disabled dims both halves and blocks flipping. Start does not apply
 * isOn, so the switch shows its scene layout until TurnOn or TurnOff is called.
 */
using UnityEngine;
/// <summary>
/// 两个按键切换组成的统一控件: 如开关
/// </summary>
public class SwitchButtonWidget : AbstractWidget {
    #region ui
    public UILabel label;
    public LabelButtonWidget btnOn;
    public LabelButtonWidget btnOff;
    #endregion

    public UIEventListener.VoidDelegate delOn;
    public UIEventListener.VoidDelegate delOff;

    private bool isSwitchAble = true;
    public bool isOn = true;
	
    // Use this for initialization
    void Awake () {
        AdaptView();
    }

    public override void Start() {
        // The click handler is attached to the whole widget, so clicking either half flips the
        // state.
        UIEventListener.Get(gameObject).onClick = SwitchState;
    }

    public void SetLabel(string txt) {
        label.text = txt;
    }

    public void InitLabel(string labelTitle, string labelOn, string labelOff) {
        label.text = labelTitle;
        btnOn.SetLabel(labelOn);
        btnOff.SetLabel(labelOff);
    }

    public void InitDelegate(UIEventListener.VoidDelegate delOn, UIEventListener.VoidDelegate delOff) {
        this.delOn = delOn;
        this.delOff = delOff;
    }

    /// <summary>
    /// isInit is true here, so setting the state from code does not call the delegates.
    /// </summary>
    public void TurnOn() {
        isOn = true;
        ShowState(true);
    }

    public void TurnOff() {
        isOn = false;
        ShowState(true);
    }

    /// <summary>
    /// The buttons are disabled without greying, their UIButton components are switched back on,
    /// and both are drawn at 70% alpha. Only the isSwitchAble flag blocks clicks from changing the
    /// state.
    /// </summary>
    public override void Disabled() {
        btnOn.Disabled(false);
        btnOff.Disabled(false);
        btnOn.GetComponent<UIButton>().enabled = true;
        btnOff.GetComponent<UIButton>().enabled = true;
        btnOn.SetAlpha(0.7f);
        btnOff.SetAlpha(0.7f);
        isSwitchAble = false;
    }

    void SwitchState(GameObject button) {
        if (isSwitchAble) {
            isOn = !isOn;
            ShowState(false);
        }
    }

    /// <summary>
    /// The active half shows its background and a centred label in the highlight colour. The
    /// inactive half hides its background, greys its label and moves it 10 units (+10 for off, −10
    /// for on). Delegates get a null GameObject.
    /// </summary>
    void ShowState(bool isInit) {
        if (isOn) {
            btnOn.GetObjBG().SetActive(true);
            btnOn.GetObjLabel().transform.localPosition = new Vector3(0, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(0.7019608f, 0.21568628f, 0f));
            btnOff.GetObjBG().SetActive(false);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(10, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));
            if (!isInit && (null != delOn)) {
                delOn(null);
            }
        } else {
            btnOn.GetObjBG().SetActive(false);
            btnOn.GetObjLabel().transform.localPosition = new Vector3(-10, btnOn.GetObjLabel().transform.localPosition.y, btnOn.GetObjLabel().transform.localPosition.z);
            btnOn.SetLabelColor(new Color(0.6f, 0.6f, 0.6f));
            btnOff.GetObjBG().SetActive(true);
            btnOff.GetObjLabel().transform.localPosition = new Vector3(0, btnOff.GetObjLabel().transform.localPosition.y, btnOff.GetObjLabel().transform.localPosition.z);
            btnOff.SetLabelColor(new Color(0.7019608f, 0.21568628f, 0f));
            if (!isInit && (null != delOff)) {
                delOff(null);
            }
        }
    }
}
