/*
 * Shows a loading message with a spinning icon. Init sets the text and turns scaling off when time
 * is slowed, and MoveOut fades the dialog out over 0.2 s.
 */
using Pain;
using UnityEngine;

public class DialogLoadingView : AbstractView
{
    private CommonController commonController;
    public GameObject panMain;
    public UILabel content;
    public UISprite iconLoading;
    private bool scaleAble = true;
    public DialogLoadingView()
    {
    }
    public void Init(CommonController commonController, string msg)
    {
        this.commonController = commonController;
        this.content.text = msg;
        if (Time.timeScale < 1f)
        {
            this.DisableScale();
        }
    }
    private void Start()
    {
    }
    public void DisableScale()
    {
        this.panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
        this.scaleAble = false;
    }
    private void FixedUpdate()
    {
        // Turns the icon one degree clockwise per fixed step, so a 0.02 s step gives 50 degrees a
        // second; the speed follows the fixed timestep, not the frame rate.
        this.iconLoading.gameObject.transform.Rotate(0f, 0f, -1f);
    }
    public void MoveOut()
    {
        this.panMain.GetComponent<SwitchScaleWidget>().Out();
        TweenAlpha alpha = base.gameObject.AddComponent<TweenAlpha>();
        alpha.from = 1f;
        alpha.to = 0f;
        alpha.duration = 0.2f;
        alpha.method = UITweener.Method.EaseOut;
    }
    public CommonController CommonController
    {
        get
        {
            return this.commonController;
        }
    }
    public bool ScaleAble
    {
        get
        {
            return this.scaleAble;
        }
    }
}
