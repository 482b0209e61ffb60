/*
 * Pause state: it hides the resume countdown and racing window, stops race time and shows the
 * pause window. It lets the screen sleep again and pauses background or replay music depending on
 * the mode.
 */
using UnityEngine;

public class RaceStatusPaused : RaceStatusItem
{

    public RaceStatusPaused(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Paused, next)
    {
        
    }

    public override void Enter(RaceStatus f)
    {
        mgr.raceUI.resumeCountdown.Hide();
        mgr.sound.StopResumeSound();
        mgr.StopTheTime();
        mgr.raceUI.HideRacingWindow();
        mgr.raceUI.ShowPauseWindow();
		SleepModeManager.instance.RestoreSleepMode ();

        if (RaceManager.IsNormal)
        {
            mgr.sound.PauseBackgroundMusic();
        }
        else 
        {
            mgr.sound.PausePlayBackMusic();
        }
        // Entering Paused from Paused stops the help; entering from any other state only suspends
        // it.
        if (f == RaceStatus.Paused)
        {
            mgr.raceUI.StopHelp();
        }
        else
        {
            mgr.raceUI.SuspendHelp();
        }

        PlatformUtil.Instance.Pay_OnGamePause();
    }

    public override void Leave(RaceStatus to)
    {
    }
}
