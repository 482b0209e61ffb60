/*
 * Runs the about screen. Awake points the view's button delegates at this controller's handlers,
 * and Create loads the prefab, stores the back callback and returns the controller. Back removes
 * the screen and then calls the stored callback. The setting and help buttons also remove this
 * screen first, then push a new screen built with that same callback. The copy buttons put a
 * localized string on the clipboard and show a toast, and the phone button dials a localized
 * number.
 */
using UnityEngine;

public class NewAboutController : AbstractController {

	private NewAboutView aboutView;
	/// <summary>
	/// Static, so all instances share it and each Create call overwrites it.
	/// </summary>
	private static UIEventListener.VoidDelegate delOnBack;

	void Awake () {
		this.aboutView = GetComponent<NewAboutView>();
		this.aboutView.delBack = this.Close;
		this.aboutView.delCopyQQ = this.CopyQQ;
		this.aboutView.delCopyQQGroup = this.CopyQQGroup;
		this.aboutView.delCallPhone = this.CallPhone;
		this.aboutView.delSetting = this.ShowSetting;
		this.aboutView.delHelp = this.ShowHelp;
	}

	void Start () {
		UMengConstant.CheckFirstAboutView();
	}

	private void Close(GameObject obj) {
		Back(null);
	}

	public override void Back(GameObject button) {
		Remove ();
		if (delOnBack != null) {
			delOnBack(null);
		}
	}

	private void ShowSetting(GameObject button) {
		Remove ();
		// The callback is passed on, so leaving the setting screen reaches the same handler that
		// Back would have called.
		AbstractController setting = NewSettingController.Create(delOnBack);
		PushView (setting);
	}

	private void ShowHelp(GameObject button) {
		Remove ();
		AbstractController help = HelpController.Create(delOnBack);
		PushView (help);
	}

	private void CopyQQ(GameObject btn) {
		PlatformUtil.CopyText (i18n.GetString(257));
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(260));
	}

	private void CopyQQGroup(GameObject btn) {
		PlatformUtil.CopyText (i18n.GetString(259));
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), i18n.GetString(260));
	}

	private void CallPhone(GameObject btn) {
		PlatformUtil.CallPhone (i18n.GetString(261));
	}

	private static void Init(UIEventListener.VoidDelegate del) {
		delOnBack = del;
	}

	public static AbstractController Create(UIEventListener.VoidDelegate delOnBack) {
		GameObject prefab = Instantiate (Resources.Load (Constant.RES_NEW_VIEW_ABOUT)) as GameObject;
		// This runs after Instantiate, so Awake has already run and must not read delOnBack; it
		// can be used from Start on.
		NewAboutController.Init (delOnBack);
		return prefab.GetComponent<NewAboutController> ();
	}
}
