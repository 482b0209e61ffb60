/*
 * End status for replays started outside a race. Enter flashes the screen, then stops all sound
 * and opens the award scene for award-rank races or the car scene otherwise.
 */
using UnityEngine;

public class RaceStatusStopPB : RaceStatusItem
{

    public RaceStatusStopPB(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Stoped, next)
    {

    }

    private void GotoCarView(GameObject go)
    {
		mgr.sound.StopAll ();
		mgr.sound.StopBackgroundMusic ();
        if (SceneConstant.isAwardRank)
        {
            AwardRankView.FromAwardRank = true;
            SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Award);
        }
        else
        {
            SceneConstant.ShowCommonScene((int)SceneConstant.SceneEnum.Car);
        }
    }

    public override void Enter(RaceStatus f)
    {
        mgr.raceUI.FlashScreen(GotoCarView);
    }

    public override void Leave(RaceStatus to)
    {
        base.Leave(to);
        // Stops the car observer camera on leaving.
        mgr.carCamera.StopCarObserver();
    }

}
