/*
 * Makes AI cars fire nitro in response to the player. A FireNitro or DriftNitro event runs AutoN2O
 * on every enabled non-player car within 50 units of road distance, at most once per 3 seconds of
 * Time.time. Every new lap runs it on all enabled non-player cars. Build it with Init so raceMgr
 * is set.
 */
using UnityEngine;

public class StrategyManager
{
	private const float REACT_DISTANCE = 50f;

	private const float REACT_INTERVAL = 3f;

	private RaceManager raceMgr;

	/// <summary>
	/// Starting at -3 lets the first nitro event after time 0 pass the interval check; Reset
	/// restores this.
	/// </summary>
	private float lastReactTime = -REACT_INTERVAL;

	public enum HeroEvent
	{
		NONE,
		CrashAI,
		CrashRoadSide,
		DriftNitro,
		DriftNitroEnd,
		DriftStart,
		DriftStop,
		FireNitro,
		FireNitroEnd
	}

	public static StrategyManager Init(RaceManager mgr)
	{
		StrategyManager strategy = new StrategyManager();
		strategy.raceMgr = mgr;
		return strategy;
	}

	public void Reset()
	{
		lastReactTime = -REACT_INTERVAL;
	}

	public void OnHeroEvent(HeroEvent evt)
	{
		switch (evt)
		{
		case HeroEvent.FireNitro:
		case HeroEvent.DriftNitro:
			if (Time.time - lastReactTime > REACT_INTERVAL)
			{
				lastReactTime = Time.time;
				RaceNearbyAIs();
			}
			break;
		}
	}

	public void OnNewLap(int lap)
	{
		for (int i = 0; i < raceMgr.PlayerCount; i++)
		{
			WMCar car = raceMgr.cars[i];
			if (car != raceMgr.racer && car.enabled)
			{
				car.AutoN2O();
			}
		}
	}

	private void RaceNearbyAIs()
	{
		float heroDistance = raceMgr.racer.PassDistance;
		for (int i = 0; i < raceMgr.PlayerCount; i++)
		{
			WMCar car = raceMgr.cars[i];
			if (car != raceMgr.racer && car.enabled && Mathf.Abs(car.PassDistance - heroDistance) < REACT_DISTANCE)
			{
				car.AutoN2O();
			}
		}
	}
}
