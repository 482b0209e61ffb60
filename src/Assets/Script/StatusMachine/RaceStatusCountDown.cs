/*
 * Ready state: entering keeps the screen awake. Leaving for Racing starts normal or playback
 * music, and any other exit stops tool sound; both paths reset the lap banner and stop the
 * observer camera.
 */
using UnityEngine;

public class RaceStatusCountDown : RaceStatusItem
{
	public RaceStatusCountDown(RaceManager mgr, RaceStatus next)
		: base(mgr, RaceStatus.Ready, next)
	{
	}

	public override void Enter(RaceStatus f)
	{
		SleepModeManager.instance.ScreenNeverSleep();
	}

	public override void Leave(RaceStatus to)
	{
		if (to != RaceStatus.Racing)
		{
			mgr.sound.StopToolSound();
		}
		else if (RaceManager.IsNormal)
		{
			mgr.sound.PlayBackgroundMusic(newPlay: true);
			mgr.sound.SetBackgroundMusicVol(mgr.sound.backgroundVolume);
		}
		else
		{
			mgr.sound.PlayPlayBackMusic(newPlay: true);
		}
		mgr.LapFontShow(0);
		RaceManager.instance.carCamera.StopCarObserver();
	}
}
