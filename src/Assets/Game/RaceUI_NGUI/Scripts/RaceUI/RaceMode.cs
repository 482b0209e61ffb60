/*
 * Base race-mode controller for the race HUD. The constructor sets the mode icon and tip text on
 * RaceUI_NGUI, and subclasses override the per-frame, lap, standing and checkpoint hooks. Create
 * picks the subclass from the selected level's race type.
 */
using UnityEngine;

public class RaceMode {
	
	protected RaceUI_NGUI raceUI;
	protected WMCar watchCar;
	protected RaceManager raceMgr;
	
	public RaceMode(RaceUI_NGUI raceUI, string spriteName, string strTip) {
		this.raceUI = raceUI;
		this.watchCar = raceUI.RacerCar;
		raceMgr = RaceManager.instance;
		raceUI.spriteRaceMode.spriteName = spriteName;
		raceUI.labelTip.text = strTip;
	}
	
	public virtual void Reset() {
		
	}
	
	public virtual void Update(float deltaTime) {
	}
	
	public virtual void OnNewLap(int lap) {
		// Lap numbers arrive zero-based and are shown one-based.
		raceUI.UpdateLapInfo(lap + 1);
	}
	
	public virtual void OnNewStanding(int standing) {
		raceUI.UpdatePositionInfo();
	}
	
	public virtual void NextCheckPoint() {
		Debug.Log("RaceUI_Mode: NextCheckPoint");
	}
	
	public static RaceMode Create(RaceUI_NGUI raceUI) {
		LevelInfo levelInfo = LevelInfoManager.GetSelectedLevelInfo();
		switch (LevelInfoManager.GetSelectedLevelInfo().RaceType.Id) {
		case RaceType.RACE_OUT:
			return new RaceMode_Out(raceUI, "mode_out", i18n.GetString(126/*淘汰赛！小心最后一名被淘汰*/));
		case RaceType.RACE_RANK:
			// Rank races in chapter 9 use a separate icon.
			return new RaceMode_Rank(raceUI, levelInfo.ChapterId == 9 ? "mode_exam" : "mode_rank", i18n.GetString(126));
		case RaceType.RACE_TIME:
			return new RaceMode_Time(raceUI, "mode_time", i18n.GetString(127/*计时赛！争取更快的时间到达终点*/));			
		}
		// Any other race type yields null, so callers must check the result.
		return null;
	}
}
