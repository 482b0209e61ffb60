/*
 * Rank mode only refreshes the position display when it is created and when it is reset; the base
 * hooks handle laps and standings.
 */
using UnityEngine;

public class RaceMode_Rank : RaceMode
{
	public RaceMode_Rank(RaceUI_NGUI raceUI, string spriteName, string strTip)
		: base(raceUI, spriteName, strTip)
	{
		raceUI.UpdatePositionInfo();
	}
	
	public override void Reset() {
		base.Reset();
		raceUI.UpdatePositionInfo();
	}
}
