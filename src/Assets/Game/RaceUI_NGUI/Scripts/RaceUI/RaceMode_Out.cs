/*
 * Elimination mode: it shows raceUI.outNotice while the watched car's standing is behind
 * watchStanding and the car at that index in raceMgr.cars has come within 300 units of the current
 * lap's end.
 */
using UnityEngine;

public class RaceMode_Out : RaceMode
{
	public RaceMode_Out(RaceUI_NGUI raceUI, string spriteName, string strTip)
		: base(raceUI, spriteName, strTip)
	{
		raceUI.UpdatePositionInfo();
		UpdateWatchInfo(0);
	}
	
	const float WATCH_DISTANCE = 300;
	
	float watchDistance = 0;
	int watchStanding = 7;
	
	public override void Reset() {
		base.Reset();
		raceUI.UpdatePositionInfo();
		watchStanding = 7;
		UpdateWatchInfo(0);
	}
	
	public void UpdateWatchInfo(int lap) {
		// Lap 0 watches index 5 at distance RoadLength minus 300; lap 1 watches index 3 at twice
		// RoadLength minus 300.
		watchStanding = 5 - (2 * lap);
		watchDistance = raceMgr.raceway.RoadLength * (lap + 1) - WATCH_DISTANCE;
	}
	
	public override void Update(float deltaTime) {
		WMCar car = (WMCar)raceMgr.cars[watchStanding];
		if (car.PassDistance > watchDistance && watchCar.standing > watchStanding) {
			if (!raceUI.outNotice.activeSelf) {
				raceUI.outNotice.SetActive(true);
			}
		} else {
			if (raceUI.outNotice.activeSelf) {
				raceUI.outNotice.SetActive(false);
			}
		}
	}
}
