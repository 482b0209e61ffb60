/// <summary>
/// Base for payment plugins. Subclasses must implement Pay and HandleFailedCode; by default every
/// success code and pay point is accepted, no confirm dialog is shown, and the order hooks do
/// nothing.
/// </summary>
public abstract  class AbstractPayPlugin
{
	public abstract void Pay(int payPointNum);

	public virtual bool HandleSuccessCode(string code)
	{
		return true;
	}

	public abstract int HandleFailedCode(string code);

	public virtual bool ShowConfirmDialog()
	{
		return false;
	}

	public virtual Payment.UMengPaySource GetUMengPaySource()
	{
		return Payment.UMengPaySource.USER_Editor;
	}

	public virtual bool IsValidPayPoint(int payPointNum)
	{
		return true;
	}

	public virtual void DealWithMissOrder()
	{
	}

	public virtual void DealWithProductInfo()
	{
	}
}
