/*
 * Routes the view's confirm and close buttons into one view callback with a true or false flag. It
 * hides the level view while open and shows it again on Close, then removes itself either at once
 * or after a 0.2-second move-out.
 */
using Pain;
using UnityEngine;

public class InputCommonController : AbstractController
{
    private InputCommonView inputCommonView;
    public InputCommonController()
    {
    }
    private void Awake()
    {
        this.inputCommonView = base.GetComponent<InputCommonView>();
        this.inputCommonView.delConfirm = new UIEventListener.VoidDelegate(this.Confirm);
        this.inputCommonView.delClose = new UIEventListener.VoidDelegate(this.Cancel);
        base.DisableLevelView();
    }
    private void Confirm(GameObject button)
    {
        this.inputCommonView.DelConfirmAdditional(button, true);
    }
    private void Cancel(GameObject button)
    {
        this.inputCommonView.DelConfirmAdditional(button, false);
    }
    public void Close()
    {
        base.EnableLevelView();
        if (this.inputCommonView.ScaleAble)
        {
            this.inputCommonView.MoveOut();
            // Invoke looks up CloseInvoke by its string name, so renaming that method silently
            // stops removal.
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
    public void SetDepth(int depth)
    {
        UIPanel component = base.gameObject.GetComponent<UIPanel>();
        component.depth = depth;
    }
}
