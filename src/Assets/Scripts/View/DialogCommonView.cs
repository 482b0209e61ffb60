/*
 * Holds the widgets and callbacks of a generic confirm/cancel dialog. Callers fill it through
 * InitDialog or InitAlert, which store their optional extra callbacks. A controller supplies
 * delConfirm, delCancel and delClose before Start binds them to the buttons. ScaleAble tells that
 * controller whether to wait for the MoveOut animation before removal.
 */
using Pain;
using UnityEngine;

public class DialogCommonView : AbstractView
{
    private CommonController commonController;
    public UITexture mask;
    public GameObject panMain;
    public UILabel title;
    public UILabel content;
    public UILabel labelConfirm;
    public UILabel labelCancel;
    public LabelButtonWidget btnConfirm;
    public LabelButtonWidget btnCancel;
    public ImageButtonWidget btnClose;
    private bool scaleAble = true;

    public UIEventListener.VoidDelegate delConfirm;
    public UIEventListener.VoidDelegate delCancel;
    public UIEventListener.VoidDelegate delClose;
    public UIEventListener.VoidDelegate delConfirmAdditional;
    public UIEventListener.VoidDelegate delCancelAdditional;

    public DialogCommonView()
    {
    }

    /// <summary>
    /// Sets the message and the default confirm and cancel labels; the title keeps whatever it
    /// already had.
    /// </summary>
    public void InitDialog(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;
        this.content.text = msg;
        if (this.labelCancel != null)
        {
            this.labelCancel.text = i18n.GetString(4);
        }
        if (this.labelConfirm != null)
        {
            this.labelConfirm.text = i18n.GetString(3);
        }
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        // Paused or slowed time disables the scale animation, so the controller closes at once
        // rather than waiting on a scaled-time Invoke.
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
    }

    public void InitDialog(CommonController commonController, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel, string stringConfirm, string stringCancel)
    {
        this.commonController = commonController;
        this.content.text = msg;
        this.title.text = title;
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        if (this.labelCancel != null)
        {
            this.labelCancel.text = i18n.GetString(4);
        }
        if (this.labelConfirm != null)
        {
            this.labelConfirm.text = i18n.GetString(3);
        }
        // Null keeps the default localized label; any other string, even an empty one, replaces
        // it.
        if (stringConfirm != null)
        {
            this.labelConfirm.text = stringConfirm;
        }
        if (stringCancel != null)
        {
            this.labelCancel.text = stringCancel;
        }
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
    }

    /// <summary>
    /// Builds a single-button alert: the cancel button is hidden, and the confirm button moves to x
    /// 0 of its parent while keeping its y and z.
    /// </summary>
    public void InitAlert(CommonController commonController, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.InitDialog(commonController, msg, delConfirm, delCancel);
        this.btnCancel.Hide();
        this.title.text = title;
        Vector3 localPosition = this.btnConfirm.transform.localPosition;
        this.btnConfirm.transform.localPosition = new Vector3(0f, localPosition.y, localPosition.z);
    }

    public void DisableScale()
    {
        this.panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }
    private void Start()
    {
        this.btnConfirm.SetDelegate(this.delConfirm);
        this.btnCancel.SetDelegate(this.delCancel);
        this.btnClose.SetDelegate(this.delClose);
        // The close button is hidden, but delClose can still run through the controller's Back.
        this.btnClose.gameObject.SetActive(false);
    }
    /// <summary>
    /// Scales the main panel out and adds a new TweenAlpha fading the dialog to transparent in 0.2
    /// s, the same delay the controller waits before removal.
    /// </summary>
    public void MoveOut()
    {
        this.panMain.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha alpha = base.gameObject.AddComponent<TweenAlpha>();
        alpha.from = 1f;
        alpha.to = 0f;
        alpha.duration = 0.2f;
        alpha.method = UITweener.Method.EaseOut;
    }
    public CommonController CommonController
    {
        get
        {
            return this.commonController;
        }
    }
    public bool ScaleAble
    {
        get
        {
            return this.scaleAble;
        }
    }
}
