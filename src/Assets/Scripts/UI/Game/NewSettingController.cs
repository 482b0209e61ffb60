/*
 * Runs the settings panel from the NewViewSetting prefab. Create stores the caller's update
 * callback in a static field, and Awake gives the view its close, help and about handlers. Closing
 * runs that callback and removes the panel. Help and about remove the panel and push their own
 * controller in its place, giving it the empty UpdateUI as its callback.
 */
using UnityEngine;

public class NewSettingController : AbstractController 
{
    NewSettingView pauseView;
	
	void Awake()
	{
		pauseView = GetComponent<NewSettingView>();
		pauseView.delClose = Close;
		pauseView.delHelp = ShowHelp;
		pauseView.delAbout = ShowAbout;
	}
	// Use this for initialization
	void Start ()
	{	
		UMengConstant.CheckFirstSettingView();
	}
    /// <summary>
    /// Because it is static, every instance shares it and each Create call overwrites it. Close and
    /// CloseInvoke call it directly, so Create needs a non-null callback.
    /// </summary>
    private static UIEventListener.VoidDelegate delUpdateUI;

	void Close(GameObject obj)
	{
		delUpdateUI(null);
		Remove();
	}
    
    void ShowHelp(GameObject button)
    {
        // The settings panel is removed before the help controller is created and pushed in its
        // place.
        Remove();
        UMengConstant.CheckFirstHelpView();
        AbstractController help = HelpController.Create(UpdateUI);
        PushView(help);
    }
	
    void ShowAbout(GameObject button)
    {
        Remove();
        AbstractController about = NewAboutController.Create(UpdateUI);
        PushView(about);
    }

    void UpdateUI(GameObject obj)
    {

    }

    protected void CloseInvoke()
    {
        delUpdateUI(null);
        // Back only removes the panel, so this path runs the update callback itself first.
        Back(null);
    }

    public override void Back(GameObject button)
    {
        Remove();
    }

    private static void Init(UIEventListener.VoidDelegate delUpdate)
    {
        delUpdateUI = delUpdate;
    }
	
	public static AbstractController Create(UIEventListener.VoidDelegate delUpdateUI)
	{
		GameObject controller = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/View/NewViewSetting"));
        Init(delUpdateUI);
		return controller.GetComponent<NewSettingController>();
	}
}
