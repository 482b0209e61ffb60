/*
 * Resume countdown. It shows the remaining whole seconds rounded up, then returns to Racing,
 * restarting music unless it heads back to Paused.
 */
using UnityEngine;

public class RaceStatusResume : RaceStatusItem
{
    private float resumeTime = 0f;

    public RaceStatusResume(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Resume, next)
    {
    }

    public override void Enter(RaceStatus f)
    {
        mgr.raceUI.ShowRacingWindow(false);
        mgr.sound.PlayResumeSound();
        resumeTime = 3;
        mgr.raceUI.resumeCountdown.ShowNum(3);
    }

    public override void Update()
    {
        resumeTime -= RealTime.deltaTime;

        if (resumeTime < 0)
        {
            mgr.raceUI.resumeCountdown.ShowNum(0);
            mgr.SwitchStatus(RaceStatus.Racing);
        }
        else
        {
            // For example, resumeTime 2.4 shows 3 and 0.5 shows 1; below zero it shows 0 and
            // switches to Racing.
            mgr.raceUI.resumeCountdown.ShowNum((int)resumeTime + 1);
        }
    }

    public override void Leave(RaceStatus to)
    {
        // Going back to Paused keeps the music paused; any other exit resumes the music for the
        // current mode.
        if (to !=  RaceStatus.Paused)
        {
            if (RaceManager.IsNormal)
            {
                mgr.sound.ResumeBackgroundMusic();
            }
            else
            {
                mgr.sound.ResumePlayBackMusic();
            }
        }
    }

}
