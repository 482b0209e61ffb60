/*
 * Time-trial mode: it ends the race with status 1 once the watched car's total time passes
 * TimeLimitPassStandard[2]. It shows the whole seconds left on the checkpoint clock and reveals
 * the next checkpoint 1.2 s after one is reached.
 */
using UnityEngine;

public class RaceMode_Time : RaceMode
{
	int lastTime = 0;
	float timeLimitation;
	/// <summary>
	/// Any value below -1 means no checkpoint reveal is pending.
	/// </summary>
	float showAdd = -100;
	
	public RaceMode_Time(RaceUI_NGUI raceUI, string spriteName, string strTip)
		: base(raceUI, spriteName, strTip) {
		LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
		timeLimitation = levelInfo.TimeLimitPassStandard[2];
	}
	
	public override void Reset() {
		base.Reset();
		showAdd = -100;
		lastTime = 0;
	}
	
	public override void Update(float deltaTime) {
		if (RaceManager.instance.cpm == null) return;
		
		if (watchCar.totalTime > timeLimitation) {
			raceMgr.Finished(1);
		}
		if (showAdd > 0) {
			showAdd -= deltaTime;
		} else if (showAdd > -1) {
			RaceManager.instance.cpm.NextCheckPointShow();
			showAdd = -100;
		}

		// Adding 1 before truncating rounds up, e.g. 4.3 s left shows 5.
		int time = (int)(RaceManager.instance.cpm.LeftTime+1);
		if (time >= 0) {
			if (lastTime != time) {
				lastTime = time;
				
				raceUI.labelPosition.text = lastTime.ToString();
				
				if (lastTime <= 9 && !raceUI.label10sCountDown.cacheGameObject.activeSelf) {
					raceUI.label10sCountDown.TenCountDown(lastTime + 1);
				}
			}
		}
	}
	
	public override void OnNewStanding(int standing) {
		
	}
	
	public override void NextCheckPoint() {
		showAdd = 1.2f;
		raceUI.label10sCountDown.AddTime((int)RaceManager.instance.cpm.SegmentTime);
	}
}
