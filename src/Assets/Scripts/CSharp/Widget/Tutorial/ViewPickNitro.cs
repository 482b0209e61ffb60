/*
 * Nitro pickup hint shown in the bottom message box. It is needed while it has been shown fewer
 * than two times and no nitro was picked on lap 0; otherwise it marks the guide finished.
 */
using UnityEngine ;

public class ViewPickNitro : AbstractTutorialView
{
    public float[] stepDistances;

    void OnEnable()
    {
        if (tc.viewIndex == 2)
        {
            showDistance = stepDistances[1];
        }
        tc.ShowMsgBox(1, 597,598,599,600,593);
    }

    public override bool NeedShow()
    {
        if (ShowCount < 2 && tc.raceMgr.racer.register.laps[0].n2oPickCount == 0)
            return true ;

        RaceConst.GuideFinished_LEVEL_11 = true ;
        return false;
    }
}
