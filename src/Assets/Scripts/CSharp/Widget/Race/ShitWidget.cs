/*
 * Message popup with a role portrait. Start loads the first entry of roles from Resources and
 * sizes the texture to match it. ShowMsg fills the label from a localized string id and activates
 * the object. HideMsg clears the current hero event before hiding.
 */
using System.Text ;
using UnityEngine ;

public class ShitWidget : AbstractWidget
{
    public UILabel labelMsg ;
    public UITexture spriteRole ;

    private const float ALERT_TIMEOUT = 2f ;

    private bool isVisiable = false ;
    private StrategyManager.HeroEvent current = StrategyManager.HeroEvent.NONE ;

    private static readonly string[] roles =
    {
        "Role/1-cy",
        "Role/2-lgcr",
        "Role/3-ybmq",
        "Role/4-saber",
        "Role/5-whql",
        "Role/6-ysn",
        "Role/7-nyz",
        "Role/8-yyz",
    } ;

    void Start ()
    {
        base.Start() ;

        int id = 0 ;
        Texture texture = Resources.Load (roles [id]) as Texture ;
        spriteRole.mainTexture = texture ;
        spriteRole.width = texture.width ;
        spriteRole.height = texture.height ;
    }

    private void ShowMsg(int msg)
    {
        labelMsg.text = i18n.GetString(msg) ;
        gameObject.SetActive(true) ;
    }

    protected void HideMsg()
    {
        current = StrategyManager.HeroEvent.NONE ;
        Hide() ;
    }

    public void OnEvent(StrategyManager.HeroEvent evt)
    {

    }

    public void Reset()
    {
        // Also cancels any pending delayed HideMsg, so a scheduled hide cannot fire after the
        // reset.
        HideMsg() ;
        CancelInvoke("HideMsg") ;
    }
}
