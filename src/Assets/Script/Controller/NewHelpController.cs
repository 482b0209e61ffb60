/*
 * Service and contact screen controller. Create instantiates the NewViewHelp prefab and keeps the
 * back callback in a static field. Awake binds the view's buttons, and each contact button copies
 * a localized string to the clipboard and shows a toast. The controller also takes store restore
 * results, mapping each restored product id to a car or paint unlock.
 */
using UnityEngine;

public class NewHelpController : AbstractController{
	
	private NewHelpView helpView;
	private static UIEventListener.VoidDelegate delOnBack;
	
	void Awake () {
		this.helpView = GetComponent<NewHelpView>();
		this.helpView.delBack = this.Close;
		this.helpView.delCopyQQ = this.CopyQQ;
		this.helpView.delCopyQQGroup = this.CopyQQGroup;
		this.helpView.delCallPhone = this.CallPhone;
		this.helpView.delFeedback = this.Feedback;
		
		// Instantiate adds a "(Clone)" suffix to the name; this resets it so a lookup by
		// GameObject name finds "NewViewHelp".
		this.gameObject.name = "NewViewHelp";
	}
	
	void Start () {
		UMengConstant.CheckFirstServiceView ();
	}
	
	/// <summary>
	/// The back callback runs before Remove, with no delay.
	/// </summary>
	private void Close(GameObject obj) {
		delOnBack (null);
		Remove ();
	}
	
	protected void CloseInvoke() {
		delOnBack (null);
		Back(null);
	}
	
	public override void Back(GameObject button) {
		Remove ();
	}
	
	private static void Init(UIEventListener.VoidDelegate del) {
		delOnBack = del;
	}
	
	public static AbstractController Create(UIEventListener.VoidDelegate delOnBack) {
		GameObject prefab = Instantiate (Resources.Load ("Prefab/View/NewViewHelp")) as GameObject;
		NewHelpController.Init (delOnBack);
		return prefab.GetComponent<NewHelpController> ();
	}
	
	private void CopyQQ(GameObject btn) {
		// The copied text and the toast text both come from fixed i18n ids. CallPhone below also
		// only copies text and shows a toast.
		PlatformUtil.CopyText (i18n.GetString(257));
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(260));
	}
	
	private void CopyQQGroup(GameObject btn) {
		PlatformUtil.CopyText (i18n.GetString(259));
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(260));
	}
	
	private void CallPhone(GameObject btn) {
		PlatformUtil.CopyText (i18n.GetString(261));
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(262));
	}
	
	private void Feedback(GameObject button) {
	}
	
	/// <summary>
	/// Each check is a separate if against a fixed PayPointInfo_APPSTORE entry, so an id that
	/// matches no entry does nothing. For example, a match on entry 8 unlocks car id 4, and a match
	/// on entry 21 unlocks car id 15.
	/// </summary>
	public void OnRestorePurchasesSuccess(string productId) {
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[7])) {
			CarInfoManager.GetCarInfoById (2).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[8])) {
			CarInfoManager.GetCarInfoById (4).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[10])) {
			CarInfoManager.GetCarInfoById (7).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[13])) {
			CarInfoManager.GetCarInfoById (10).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[14])) {
			CarInfoManager.GetCarInfoById (11).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[15])) {
			CarInfoManager.GetCarInfoById (12).UnlockCarImmediately (null);
		}

		// Entry 19 unlocks every paint through PaintInfoManager, which also runs and clears any
		// pending delUpdateUI callback.
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[19])) {
			PaintInfoManager.UnlockAllImmediately (null);
		}

		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[20])) {
			CarInfoManager.GetCarInfoById (14).UnlockCarImmediately (null);
		}
		if (productId.Equals(PaymentSettings.PayPointInfo_APPSTORE[21])) {
			CarInfoManager.GetCarInfoById (15).UnlockCarImmediately (null);
		}
	}
	
	public void OnRestorePurchasesFinished(string result) {
		// The result argument is not read; the same localized toast shows for any value.
		ToastWidget.Toast (i18n.GetString(296));
	}
}
