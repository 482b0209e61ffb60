/*
 * Nitro tutorial step: it labels the nitro hint, shows the nitro control and its message box when
 * enabled, and marks the level 12 guide finished when disabled.
 */
using UnityEngine;

public class ViewUseNitro : AbstractTutorialView
{
	public UILabel labelNitro;

    void Awake()
    {
    	labelNitro.text = i18n.GetString(641);
    } 

    void OnEnable()
    {
        tc.ShowControl_Nitro(true);
        tc.ShowMsgBox(1, 607, 608, 610, 611, 609);
    }

    void OnDisable()
    {
        RaceConst.GuideFinished_LEVEL_12 = true;
    }
}
