/*
 * Base for tutorial steps driven by TutorialController. When asked to show a step whose NeedShow
 * is false, Show skips it by advancing the controller. Otherwise it toggles the tutorial camera
 * and the view, and suspends or resumes the race around them. Each real showing increments a
 * PlayerPrefs count keyed by the GameObject name, so the default NeedShow shows a step only once.
 * The Hilight and Unlight pairs raise and lower widget depths by 500.
 */
using System.Text ;
using UnityEngine ;

public abstract class AbstractTutorialView : MonoBehaviour
{
    /// <summary>
    /// Distance the racer must pass before the controller shows this step.
    /// </summary>
    public float showDistance = 0f ;
    protected TutorialController tc ;
    public bool isVisible = false ;
    protected HilightWidget selectorLeft = null ;
    protected HilightWidget selectorRight = null ;
    protected float startTime = 0f ;
    protected bool needSuspend = true;

    public virtual void Show(TutorialController controller, bool show)
    {
        // Set first because subclasses read tc in OnEnable, which runs during the SetActive below.
        tc = controller ;

        if (show && !NeedShow())
        {
            StepDone();
            return ;
        }

        tc.cameraObject.SetActive(show) ;
        gameObject.SetActive(show) ;
        isVisible = show ;

        if (show)
        {
            startTime = Time.realtimeSinceStartup ;
            ShowCount ++ ;
            if (needSuspend)
            {
                tc.raceMgr.Suspend() ;
            }
        }
        else
        {
            if (needSuspend)
            {
                tc.raceMgr.Continue() ;
            }
        }
    }

    public void StepDone()
    {
        tc.Switch2NextStep() ;
    }

    public virtual void Suspend() {}
    public virtual void Continue() {}
    public virtual void OnScreenClicked(GameObject go) {}

    private GameObject objGame = null ;
    protected GameObject cachedGameObject
    {
        get
        {
            if (objGame == null)
            {
                objGame = gameObject ;
            }

            return objGame ;
        }
    }

    protected int ShowCount
    {
        get
        {
            // Views with the same GameObject name share one count.
            return PlayerPrefs.GetInt(cachedGameObject.name, 0) ;
        }
        set
        {
            PlayerPrefs.SetInt(cachedGameObject.name, value) ;
        }
    }

    public virtual bool NeedShow()
    {
        return ShowCount == 0 ;
    }

    public virtual bool SuspendBeforePreview()
    {
        return false ;
    }

    static UIWidget[] hiliWidgets ;
    public HilightWidget HilightSelectorObject(GameObject go, HilightWidget.MsgPosition position, int msg)
    {
        hiliWidgets = go.GetComponentsInChildren<UIWidget>();

        // Raises every widget under go by 500. UnlightSelectorObject subtracts the same amount, so
        // the calls must be paired on the same object or the depths drift.
        int deltaDepth = 500 ;
        for (int i=0; i<hiliWidgets.Length; ++i)
        {
            hiliWidgets[i].depth += deltaDepth ;
        }

        GameObject clone = Instantiate(tc.effectButtonSelected) as GameObject ;
        Transform transfrom = clone.transform ;
        
        transfrom.parent = go.transform ;
        transfrom.localEulerAngles = transfrom.localPosition = Vector3.zero ;
        transfrom.localScale = Vector3.one ;
        
        HilightWidget selector = clone.GetComponent<HilightWidget>();
        selector.SetMessage(i18n.GetString(msg), position);

        return selector;
    }

    public void UnlightSelectorObject(GameObject go, HilightWidget effectObject)
    {
        if (effectObject != null)
        {
            Destroy(effectObject.gameObject) ;
        }
        hiliWidgets = go.GetComponentsInChildren<UIWidget>();

        int deltaDepth = -500 ;
        for (int i=0; i<hiliWidgets.Length; ++i)
        {
            hiliWidgets[i].depth += deltaDepth ;
        }
    }

    protected bool CheckPasstime(float time)
    {
        // Real-time seconds since the last Show(true), unaffected by timeScale.
        return (Time.realtimeSinceStartup - startTime) > time ;
    }

    protected HilightWidget HilightButton(RaceUI_ButtonX btn, HilightWidget.MsgPosition position, int msg, UIEventListener.BoolDelegate hdlr)
    {
        btn.EnablePressScale = false;
        HilightWidget obj = HilightSelectorObject(btn.cachedGameObject, position, msg);
        obj.SetPressedHandler(hdlr);
        return obj ;
    }
    
    protected void UnlightButton(RaceUI_ButtonX btn, HilightWidget effectObject)
    {
        btn.EnablePressScale = true;
        // Any effect other than selectorLeft clears selectorRight.
        if (effectObject == selectorLeft)
        {
            selectorLeft = null;
        }
        else
        {
            selectorRight = null;
        }
        UnlightSelectorObject(btn.cachedGameObject, effectObject);
    }
}
