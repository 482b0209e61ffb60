/*
 * Tutorial step for choosing gravity or touch steering. Either button switches the race UI input
 * mode, logs an analytics event and starts a screen flash. The flash callback completes the step,
 * advances the race status and starts the camera countdown observer. The screen collider is on
 * only while the view is enabled. The step asks to be shown before the race only while NeedShow
 * holds.
 */
using System.Text ;
using UnityEngine ;

public class ViewControlSelect : AbstractTutorialView
{
    public GameObject buttonGravity ;
    public GameObject buttonTouch ;
    public UILabel labelGravity ;
    public UILabel labelTouch ;
    public UILabel labelGravityDesc ;
    public UILabel labelTouchDesc ;

    void Start()
    {
        UIEventListener.Get(buttonGravity).onClick = OnGravitySelected ;
        UIEventListener.Get(buttonTouch).onClick = OnTouchSelected ;
        labelGravity.text = i18n.GetString(268) ;
        labelTouch.text = i18n.GetString(269) ;
        labelGravityDesc.text = i18n.GetString(585) ;
        labelTouchDesc.text = i18n.GetString(586) ;
    }

    void OnEnable()
    {
        tc.EnableScreenCollider(true, 0.5f) ;
    }

    void OnDisable()
    {
        tc.EnableScreenCollider(false, 0.5f) ;
    }

    public void OnGravitySelected(GameObject go)
    {
        tc.UpdateSelectedViews(false) ;
        RaceManager.instance.raceUI.FlashScreen(OnControlSelected) ;
        UMengConstant.OnEvent("Drive", "20001_FGS");
    }

    private void OnControlSelected(UnityEngine.GameObject go)
    {
        StepDone() ;
        RaceManager.instance.CurrentStatus.MoveStatusNext() ;
        RaceManager.instance.carCamera.StartCountDownCarObserver() ;
    }

    public void OnTouchSelected(GameObject go)
    {
        tc.UpdateSelectedViews(true) ;
        RaceManager.instance.raceUI.FlashScreen(OnControlSelected) ;
        UMengConstant.OnEvent("Drive", "20001_FTS");
    }

    public override bool SuspendBeforePreview()
    {
        return NeedShow();
    }
}
