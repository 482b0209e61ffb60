/*
 * First replay status. Enter keeps the screen awake, updates engine sound once, sets timeScale to
 * 0 and moves straight on. Leave swaps background music for looping replay music, shows lap marker
 * 0 and stops the car observer.
 */
using UnityEngine;

public class RaceStatusWaitPB : RaceStatusItem
{
    private bool suspended = false;

    public RaceStatusWaitPB(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.WaitPB, next)
    {
    }

    public override void Enter(RaceStatus f)
    {
        SleepModeManager.instance.ScreenNeverSleep();
        mgr.sound.engineSound.Update();
        Time.timeScale = 0f;
        MoveStatusNext();
    }

    public override void Leave(RaceStatus to)
    {
        mgr.sound.StopBackgroundMusic();
        mgr.sound.PlayPlayBackMusic(true);
        mgr.sound.SetBackgroundMusicVol(mgr.sound.backgroundVolume);
		mgr.LapFontShow (0);
		RaceManager.instance.carCamera.StopCarObserver ();
    }

    /// <summary>
    /// Suspend only sets the flag; Enter has already moved on.
    /// </summary>
    public override void Suspend()
    {
        suspended = true;
    }

    public override bool IsSuspended()
    {
        return suspended;
    }

    public override void Continue()
    {
        suspended = false;

    }

}
