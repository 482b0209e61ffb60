/*
 * Advanced nitro hint, shown once and only when IsNitroPointExists(3) is true; hiding it marks the
 * guide finished.
 */
using UnityEngine ;

public class ViewPickNitroAdvance : AbstractTutorialView
{
    void OnEnable()
    {
        tc.ShowMsgBox(1, 629,630,632,633,631);
    }

    public override bool NeedShow()
    {
        return base.NeedShow() && tc.raceMgr.npm.IsNitroPointExists(3);
    }

    void OnDisable()
    {
        RaceConst.GuideFinished_LEVEL_34 = true ;
    }
}
