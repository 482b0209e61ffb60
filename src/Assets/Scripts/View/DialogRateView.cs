/*
 * Holds the rate dialog's title, confirm button and close button, plus the callbacks its
 * controller runs. Unlike the common dialog, DisableScale only sets the flag and MoveOut only
 * fades, without touching a SwitchScaleWidget.
 */
using Pain;
using UnityEngine;

public class DialogRateView : AbstractView
{
    private CommonController commonController;
    public UILabel title;
    public UILabel labelConfirm;
    public LabelButtonWidget btnConfirm;
    public ImageButtonWidget btnClose;
    private bool scaleAble = true;

    public UIEventListener.VoidDelegate delConfirm;
    public UIEventListener.VoidDelegate delClose;
    public UIEventListener.VoidDelegate delConfirmAdditional;
    public UIEventListener.VoidDelegate delCancelAdditional;

    public DialogRateView()
    {
    }

    /// <summary>
    /// Stores only the controller and callbacks; msg is not written to any label.
    /// </summary>
    public void InitDialog(CommonController commonController, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
    }

    /// <summary>
    /// Also sets the localized confirm label; title and msg are not displayed by this overload.
    /// </summary>
    public void InitDialog(CommonController commonController, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.commonController = commonController;
        this.delConfirmAdditional = delConfirm;
        this.delCancelAdditional = delCancel;
        if (this.labelConfirm != null)
        {
            this.labelConfirm.text = i18n.GetString(3);
        }
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
    }

    /// <summary>
    /// Unlike this view's InitDialog overloads, sets the title; it also places the confirm button
    /// at x 0, keeping its y and z.
    /// </summary>
    public void InitAlert(CommonController commonController, string title, string msg, UIEventListener.VoidDelegate delConfirm, UIEventListener.VoidDelegate delCancel)
    {
        this.InitDialog(commonController, msg, delConfirm, delCancel);
        this.title.text = title;
        Vector3 localPosition = this.btnConfirm.transform.localPosition;
        this.btnConfirm.transform.localPosition = new Vector3(0f, localPosition.y, localPosition.z);
    }

    public void DisableScale()
    {
        this.scaleAble = false;
    }
    private void Start()
    {
        this.btnConfirm.SetDelegate(this.delConfirm);
        // The close button carries delClose, which the controller points at Cancel, so it leads to
        // delCancelAdditional.
        this.btnClose.SetDelegate(this.delClose);
    }
    /// <summary>
    /// Adds a new TweenAlpha on each call, fading to transparent over the 0.2 s the controller
    /// waits.
    /// </summary>
    public void MoveOut()
    {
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
