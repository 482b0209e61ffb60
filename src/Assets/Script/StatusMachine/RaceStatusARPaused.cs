/*
 * Paused state: entering hides the resume countdown, stops the clock and sound, swaps the racing
 * window for the suspend view, restores sleep mode and pauses playback music. Leaving does
 * nothing.
 */
using UnityEngine;

public class RaceStatusARPaused : RaceStatusItem
{
	public RaceStatusARPaused(RaceManager mgr, RaceStatus next)
		: base(mgr, RaceStatus.Paused, next)
	{
	}

	public override void Enter(RaceStatus f)
	{
		mgr.raceUI.resumeCountdown.Hide();
		mgr.sound.StopResumeSound();
		mgr.StopTheTime();
		mgr.raceUI.HideRacingWindow();
		mgr.raceUI.ShowMatchSuspendView();
		SleepModeManager.instance.RestoreSleepMode();
		mgr.sound.PausePlayBackMusic();
	}

	public override void Leave(RaceStatus to)
	{
	}
}
