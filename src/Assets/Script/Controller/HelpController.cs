/*
 * Help screen controller. Create loads the ViewHelp prefab, stores the back callback in a static
 * field and returns the new instance. Awake then routes the view's close, setting and about
 * buttons to this controller. Setting and about remove this screen before pushing their own
 * controller.
 */
using UnityEngine;

public class HelpController : AbstractController{

	private HelpView helpView;
	/// <summary>
	/// The field is static, so every instance shares the one callback, and each Create call
	/// replaces it.
	/// </summary>
	private static UIEventListener.VoidDelegate delOnBack;

	void Awake () {
		this.helpView = GetComponent<HelpView>();
		this.helpView.delBack = this.Close;
		this.helpView.delSetting = this.ShowSetting;
		this.helpView.delAbout = this.ShowAbout;
	}

	void Start () {
	}

	private static void Init(UIEventListener.VoidDelegate del) {
		delOnBack = del;
	}

	private void Close(GameObject obj) {
		// Invoke finds CloseInvoke by its name after 0.2 seconds, so renaming that method would
		// silently stop the close.
		this.Invoke("CloseInvoke", 0.2f);
	}
	
	private void ShowAbout(GameObject button) {
		Remove ();
		AbstractController about = NewAboutController.Create(this.UpdateUI);
		PushView (about);
	}

	private void ShowSetting(GameObject button) {
		Remove ();
		AbstractController setting = NewSettingController.Create(this.UpdateUI);
		PushView (setting);
	}

	private void UpdateUI(GameObject obj) {
	}
	
	protected void CloseInvoke() {
		delOnBack (null);
		Back(null);
	}
	
	public override void Back(GameObject button) {
		Remove ();
		if (delOnBack != null) {
			delOnBack(null);
		}
	}

	public static AbstractController Create(UIEventListener.VoidDelegate delOnBack) {
		// Init runs after Instantiate has returned, so Awake on the new instance has already run
		// when the callback is stored.
		GameObject prefab = Instantiate (Resources.Load ("Prefab/View/ViewHelp")) as GameObject;
		HelpController.Init (delOnBack);
		return prefab.GetComponent<HelpController> ();
	}
}
