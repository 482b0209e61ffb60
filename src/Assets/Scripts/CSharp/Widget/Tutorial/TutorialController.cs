/*
 * Runs the tutorial during a race. ShowHelp picks the step list for the selected level and starts
 * at its first view. Update shows the current view once the racer passes its showDistance while
 * racing and not suspended. Switch2NextStep hides that view and moves on until the list ends, when
 * help stops. A shared message box, closed through OnGet, advances the steps that use it, and
 * Suspend and Continue forward to the current view.
 */
using System.Text ;
using UnityEngine ;
using System;

public class TutorialController : MonoBehaviour
{
    [HideInInspector]
    public RaceManager raceMgr ;
    [HideInInspector]
    public RaceUI_NGUI raceUI ;
    public GameObject effectButtonSelected ;
    public UITexture screenMask ;
    public GameObject cameraObject ;
    public UILabel labelTip1 ;
    public UILabel labelTip2 ;
    public UILabel labelTip3 ;
    public UILabel labelButton ;
    public GameObject objMsgBox;
    public GameObject objGetButtonHili ;

    public AbstractTutorialView[] viewTouchGuide;
    public AbstractTutorialView[] viewNitros ;
    public AbstractTutorialView[] viewTouchDrift;
    public AbstractTutorialView[] viewTurnAdvance;
    public AbstractTutorialView[] viewPickAdvance;

    public AbstractTutorialView[] selectedViews ;
    private AbstractTutorialView currentView = null ;
    private bool suspended = false ;

    /// <summary>
    /// Index into selectedViews: -1 before ShowHelp, and equal to Length once the last step is
    /// passed.
    /// </summary>
    public int viewIndex = -1 ;
    /// <summary>
    /// Real time the message box opened, or -1 when closed; OnGet and Update measure from it.
    /// </summary>
    private float msgBoxShowTime = -1f ;

    public void ShowHelp(RaceUI_NGUI ui)
    {
        base.transform.localEulerAngles = base.transform.localPosition = Vector3.zero ;
        base.transform.localScale = Vector3.one ;
        raceUI = ui ;
        raceMgr = RaceManager.instance ;
        int level = LevelInfoManager.GetSelectedLevelInfo().Id ;
        // Only levels 0 and 2 have steps; any other level returns here with currentView still
        // null.
        selectedViews = GetCurrentTurtorial(level) ;
        if (selectedViews == null)
        {
            return ;
        }
        currentView = selectedViews[0] ;
        viewIndex = 0 ;
    }

    public void Switch2NextStep()
    {
        // Show(false) resumes the race if the view suspended it. After the last step, currentView
        // stays on that view and Hide stops help.
        currentView.Show(this, false) ;
        if ((++viewIndex) >= selectedViews.Length)
        {
            Hide();
        }
        else
        {
            currentView = selectedViews[viewIndex] ;
        }
    }

    public void UpdateSelectedViews(bool screenMode)
    {
        if (screenMode)
        {
            raceUI.SwitchInputScreen() ;

        }
        else
        {
            raceUI.SwitchInputSensor() ;
        }
    }

    void Start()
    {
        UIEventListener.Get(objMsgBox).onClick = delegate { OnGet(); };
        UIEventListener.Get(screenMask.gameObject).onClick = OnScreenClicked;
        // Start and Update use currentView, so ShowHelp must have chosen a step list before them.
        // Update only shows views while racing, so a view that asks to appear before the race is
        // shown here.
        if (currentView.SuspendBeforePreview())
        {
            currentView.Show(this, true) ;
        }
    }

    AbstractTutorialView[] GetCurrentTurtorial(int level)
    {
        switch (level)
        {
            case 0:
                return viewTouchGuide ;
            case 2:
                return viewTouchDrift ;
            default:
                break ;
        }

        return null ;
    }

    void Update()
    {
        if (suspended || raceMgr.Status != RaceStatus.Racing)
        {
            return ;
        }

        // isVisible stops the same view from being shown again on every frame.
        if (!currentView.isVisible && raceMgr.racer.PassDistance >= currentView.showDistance)
        {
            currentView.Show(this, true) ;
        }

        if (objMsgBox.activeSelf)
        {
            // After 5 s without a click, the get-button highlight turns on.
            if (Time.realtimeSinceStartup - msgBoxShowTime > 5)
            {
                objGetButtonHili.SetActive(true);
            }
        }
    }

    public void Suspend()
    {
        // The flag makes repeated calls reach the view only once.
        if (!suspended)
        {
            suspended = true ;
            currentView.Suspend() ;
        }
    }

    public void Continue()
    {
        if (suspended)
        {
            suspended = false ;
            currentView.Continue() ;
        }
    }

    public virtual void Hide()
    {
        raceUI.StopHelp() ;
    }

    public void OnScreenClicked(GameObject go)
    {
        if (currentView != null)
        {
            currentView.OnScreenClicked(go);
        }
    }

    public void EnableScreenCollider(bool enable, float a)
    {
        screenMask.cachedGameObject.SetActive(enable) ;
    }

    public bool SuspendBeforePreview()
    {
        return currentView.SuspendBeforePreview() ;
    }

    public bool isScreenInputMode()
    {
        return raceUI.GetInputMode() == RaceUIBase.InputMode.ScreenMode ;
    }

    public void ShowControl_SwitchInput(bool show)
    {
        raceUI.btnSwitchInput.SetActive(show);
    }

    public void ShowControl_Camera(bool show)
    {
        raceUI.btnCamera.SetActive(show);
    }

    public void ShowControl_Nitro(bool show)
    {
        raceUI.itemNitro.gameObject.SetActive(show) ;
    }

    public void ShowControl_Pause(bool show)
    {
        raceUI.btnPause.SetActive(show);
    }

    public void ShowMsgBox(int position, int strTip1, int strTip2, int strTip31, int strTip32, int strBtn)
    {
        ShowMsgBox(position, i18n.GetString(strTip1), i18n.GetString(strTip2), i18n.GetString(strTip31) + "  " + i18n.GetString(strTip32), i18n.GetString(strBtn));
    }

    public void ShowMsgBox(int position, int strTip11, int strTip12, int strTip2, int strTip31, int strTip32, int strBtn)
    {
        string tip1 = i18n.GetString(strTip12);
        if (tip1.StartsWith("["))
        {
            // Drops the first 8 and last 3 characters; for example, a 20-character string becomes
            // its characters 8 to 16.
            tip1 = tip1.Substring(8, tip1.Length - 11) ;
        }
        ShowMsgBox(position, string.Format(i18n.GetString(strTip11), tip1), i18n.GetString(strTip2), i18n.GetString(strTip31) + "  " + i18n.GetString(strTip32), i18n.GetString(strBtn));
    }

    public void ShowMsgBox(int position, string strTip1, string strTip2, string strTip3, string strBtn)
    {
        if (position == 0)
        {
            // Position 0 puts the box above centre and any other value below it, scaled by
            // Constant.ratioHeight.
            objMsgBox.transform.localPosition = new Vector3(0, 60 * Constant.ratioHeight, 0);
        }
        else
        {
            objMsgBox.transform.localPosition = new Vector3(0, -220 * Constant.ratioHeight, 0);
        }

        EnableScreenCollider(true, 0.5f);
        objMsgBox.SetActive(true) ;

        labelTip1.text = strTip1;
        labelTip2.text = strTip2;
        labelTip3.text = strTip3;
        labelButton.text = strBtn;
        msgBoxShowTime = Time.realtimeSinceStartup;
    }

    protected void ShowGetButtonHili()
    {
        objGetButtonHili.SetActive(true);
    }

    public void OnGet ()
    {
        // Ignores clicks within the first second after the box opened.
        if (Time.realtimeSinceStartup - msgBoxShowTime < 1)
        {
            return ;
        }

        msgBoxShowTime = -1 ;
        EnableScreenCollider(false, 0.5f);
        objMsgBox.SetActive(false);
        objGetButtonHili.SetActive(false);
        Switch2NextStep();
    }

    public AbstractTutorialView GetCurrentView()
    {
        return currentView;
    }
}
