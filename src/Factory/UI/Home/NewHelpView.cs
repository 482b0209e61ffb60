/*
 * Help screen view that, when Unity calls Start, hands the owner-assigned delegates to its buttons
 * and fills the button and title labels with localized strings.
 */
using UnityEngine;

public class NewHelpView : AbstractView {
    public UIEventListener.VoidDelegate delBack;

    public UIEventListener.VoidDelegate delCopyQQ;

    public UIEventListener.VoidDelegate delCopyQQGroup;

    public UIEventListener.VoidDelegate delCallPhone;

    public UIEventListener.VoidDelegate delFeedback;

    public ImageButtonWidget btnBack;

    public LabelButtonWidget btnCallPhone;
    public LabelButtonWidget btnCopyQQ;
    public LabelButtonWidget btnCopyQQGroup;
    public LabelButtonWidget btnFeedback;
    public LabelButtonWidget btnConfirm;

    public UILabel labelTitle;

    public SwitchScaleWidget panel;

    public UITexture mask;

    public NewHelpView()
    {
        
    }

    void Start() {
        Debug.Log("!! NewHelpView Start ==================");
        // Each delegate is passed as its current value, so the public del fields must be assigned
        // before Start runs; later assignments do not reach the buttons.
        btnBack.SetDelegate(this.delBack);
        // The confirm button reuses delBack, so it behaves exactly like the back button.
        btnConfirm.SetDelegate(this.delBack);
        btnCallPhone.SetDelegate(this.delCallPhone);
        btnCopyQQ.SetDelegate(this.delCopyQQ);
        btnCopyQQGroup.SetDelegate(this.delCopyQQGroup);
        btnFeedback.SetDelegate(this.delFeedback);

        btnCallPhone.SetLabel(i18n.GetString(255));
        btnCopyQQ.SetLabel(i18n.GetString(256));
        btnCopyQQGroup.SetLabel(i18n.GetString(258));
        btnFeedback.SetLabel(i18n.GetString(295));
        btnConfirm.SetLabel(i18n.GetString(3));
        labelTitle.text = i18n.GetString(67);
    }
}
