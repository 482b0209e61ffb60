/*
 * Racing status. Enter resumes race time, shows the racing window, keeps the screen awake, calls
 * FreezeCars, restores music volume and continues help. Update refreshes standings every frame.
 */
using UnityEngine;

public class RaceStatusRacing : RaceStatusItem
{
    private bool suspended = false;

    public RaceStatusRacing(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Racing, next)
    {
    }

    public override void Enter(RaceStatus f)
    {
        if (RaceManager.IsNormal)
        {
            UMengConstant.CheckFirstIntoRaceAfterAnim(LevelInfoManager.GetSelectedLevelInfo().GID);
        }
        mgr.ResumeTheTime();        
        // The window is told whether the race is coming from Ready.
        mgr.raceUI.ShowRacingWindow(f == RaceStatus.Ready);
 
        SleepModeManager.instance.ScreenNeverSleep ();

		mgr.FreezeCars ();
        mgr.sound.SetBackgroundMusicVol(mgr.sound.backgroundVolume);
		mgr.raceUI.ContinueHelp ();

        // A suspension made before entry is applied again, so race time stays stopped.
        if (suspended)
        {
            Suspend();
        }
    }

    public override void Leave(RaceStatus to)
    {
        mgr.raceUI.HideRacingWindow();
    }

    public override void Update()
    {
        mgr.UpdateStandings(false);
    }

    public override void Suspend()
    {
        suspended = true;
        mgr.StopTheTime();
    }

    public override bool IsSuspended()
    {
        return suspended;
    }

    public override void Continue()
    {
        suspended = false;
        mgr.ResumeTheTime();
    }

}
