/*
 * Routes a coin-purchase dialog's confirm and cancel buttons through optional extra callbacks,
 * then re-enables the level view and removes the dialog; the back action counts as cancel.
 */
using UnityEngine;

public class DialogBuyWithCoinController : AbstractController
{
	private DialogBuyWithCoinView dialogCommonView;
	
	private void Awake()
	{
		dialogCommonView = GetComponent<DialogBuyWithCoinView>();
		dialogCommonView.delConfirm = Confirm;
		dialogCommonView.delCancel = Cancel;
		// Stays disabled while the dialog is open; Close re-enables it.
		DisableLevelView();
	}
	
	private void Confirm(GameObject button)
	{
		if(dialogCommonView.delConfirmAdditional != null)
		{
			dialogCommonView.delConfirmAdditional(button);
		}
		
		Close();
	}
	
	private void Cancel(GameObject button)
	{
		if(dialogCommonView.delCancelAdditional != null)
		{
			dialogCommonView.delCancelAdditional(button);
		}
		
		Close();
	}

    private void Close()
    {
		EnableLevelView();
		if(dialogCommonView.ScaleAble)
		{
	        dialogCommonView.MoveOut();
	        // Waits 0.2 seconds so the move-out can play; the string must match CloseInvoke.
	        Invoke("CloseInvoke", 0.2f);
		}
		else
		{
			CloseInvoke();
		}
    }

    protected void CloseInvoke()
    {
        Remove();
    }

    public override void Back(GameObject button)
    {
        Cancel(button);
    }
}
