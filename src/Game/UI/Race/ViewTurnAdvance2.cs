/*
 * Shows the second advanced-turn message box when enabled and marks the level 23 guide finished
 * when disabled.
 */
using UnityEngine;

public class ViewTurnAdvance2 : AbstractTutorialView
{
    void OnEnable()
    {
        tc.ShowMsgBox(1, 624, 625, 626, 627, 620);
    }   

    void OnDisable()
    {
        RaceConst.GuideFinished_LEVEL_23 = true;
    }
}
