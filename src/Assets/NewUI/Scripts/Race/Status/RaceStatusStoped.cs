/*
 * Final stop status. Standings are finalised and, in normal mode, each starting car is stopped and
 * its register copied. Sounds stop, music drops to half volume and the finished window appears.
 */
using UnityEngine;

public class RaceStatusStoped : RaceStatusItem
{
    public RaceStatusStoped(RaceManager mgr, RaceStatus next)
        : base(mgr, RaceStatus.Stoped, next)
    {
        
    }

    public override void Enter(RaceStatus f)
    {
        mgr.UpdateStandings(true);

        // In replay Finished has already set registers from the recorded race, so no copying
        // happens.
        if (RaceManager.IsNormal)
        {
            int count = RaceManager.GetStartPlayerCount();
            WMCar[] cars = mgr.cars;
            for (int i = 0; i < count; i++)
            {
                cars[i].OnRaceStoped();
                mgr.registers[i] = cars[i].register;
            }
        }
        mgr.sound.StopAll();
        mgr.sound.SetBackgroundMusicVol(0.5f);
        mgr.raceUI.ShowFinishedWindow();
    }

    public override void Leave(RaceStatus to)
    {
        base.Leave(to);
        mgr.carCamera.StopCarObserver();
    }
}
