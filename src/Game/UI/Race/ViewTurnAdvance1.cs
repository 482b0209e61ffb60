/*
 * Shows the first advanced-turn message box each time this view is enabled.
 */
using UnityEngine;

public class ViewTurnAdvance1 : AbstractTutorialView
{
    void OnEnable()
    {
        tc.ShowMsgBox(1, 618, 619, 621, 622, 620);
    }    
}
