/*
 * Preview status registered as Idle. Enter stops race time, stamps real time, plays environment
 * sounds, keeps the screen awake and resets the lap font.
 */
using UnityEngine;

public class RaceStatusPreview : RaceStatusItem
{
    private float previewTimeStep = 0;
    private float previewTime = 0;
    private float previewLastTime;
    private Transform startPoint;
    private bool suspended = false;

    public RaceStatusPreview(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Idle, next)
    {
        startPoint = mgr.raceway.startPoint;
    }

    public override void Enter(RaceStatus f)
    {
        previewTimeStep = 0;
        mgr.StopTheTime();
        previewLastTime = Time.realtimeSinceStartup;
        mgr.sound.PlayEnvSounds();

        SleepModeManager.instance.ScreenNeverSleep ();

		mgr.LapFontReset ();

        TutorialController controller = mgr.raceUI.ShowHelp();
        // With no tutorial, or one that does not hold the preview, the status advances at once and
        // the countdown camera starts; otherwise it waits for Continue.
        if (controller == null || controller.SuspendBeforePreview() == false)
        {
            MoveStatusNext();

            mgr.carCamera.StartCountDownCarObserver();
        }
    }

    public override void Leave(RaceStatus to)
    {

    }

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
        // Re-stamped so time spent suspended is not counted.
        previewLastTime = Time.realtimeSinceStartup;
    }

}
