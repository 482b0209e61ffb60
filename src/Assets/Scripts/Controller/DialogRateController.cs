/*
 * Follows the common dialog's close flow, wired to a DialogRateView. Confirm runs
 * delConfirmAdditional, while the close button and the back key run Cancel and
 * delCancelAdditional. Each path re-enables the level view, then closes after the 0.2 s fade, or
 * at once when scaling is off.
 */
using Pain;
using UnityEngine;

public class DialogRateController : AbstractController
{
    private DialogRateView dialogCommonView;
    public DialogRateController()
    {
    }
    private void Awake()
    {
        this.dialogCommonView = base.GetComponent<DialogRateView>();
        this.dialogCommonView.delConfirm = new UIEventListener.VoidDelegate(this.Confirm);
        // No cancel button is wired here; apart from back, the close button is the only way to
        // reach Cancel.
        this.dialogCommonView.delClose = new UIEventListener.VoidDelegate(this.Cancel);
        base.DisableLevelView();
    }
    private void Confirm(GameObject button)
    {
        if (this.dialogCommonView.delConfirmAdditional != null)
        {
            this.dialogCommonView.delConfirmAdditional(button);
        }
        base.EnableLevelView();
        this.Close();
    }
    private void Cancel(GameObject button)
    {
        if (this.dialogCommonView.delCancelAdditional != null)
        {
            this.dialogCommonView.delCancelAdditional(button);
        }
        base.EnableLevelView();
        this.Close();
    }
    private void CloseWithoutDoAnything(GameObject button)
    {
        base.EnableLevelView();
        this.Close();
    }
    private void Close()
    {
        if (this.dialogCommonView.ScaleAble)
        {
            this.dialogCommonView.MoveOut();
            // Called by name, so CloseInvoke must keep this name; 0.2 s matches the view's fade.
            base.Invoke("CloseInvoke", 0.2f);
        }
        else
        {
            this.CloseInvoke();
        }
    }

    protected void CloseInvoke()
    {
        this.Remove();
    }
    public override void Back(GameObject button)
    {
        this.dialogCommonView.delClose(button);
    }
    public void SetDepth(int depth)
    {
        UIPanel component = base.gameObject.GetComponent<UIPanel>();
        component.depth = depth;
    }
}
