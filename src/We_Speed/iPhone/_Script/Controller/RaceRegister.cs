/*
 * Per-car race result: vehicle, standing, per-lap stats and total time. Reset fills every slot of
 * the MAX_CIRCLES array with a fresh LapInfo, so lap entries are never null. UpdateResult copies
 * lap times and finish state from a car, and for an unfinished AI car it extrapolates a total
 * time.
 */
using UnityEngine;

public class RaceRegister
{
	public VehicleInfo vehicle;

	public LapInfo[] laps = new LapInfo[RaceConst.MAX_CIRCLES];

	public int standing;

	public float totalTime;

	public bool isFinishedLaps;

	public int finishedStatus;

	public RaceRegister(VehicleInfo vehicle, int standing)
	{
		this.vehicle = vehicle;
		this.standing = standing;
		Reset();
	}

	public int TotalCrashRoadCount
	{
		get
		{
			int count = 0;
			for (int i = 0; i < laps.Length; i++)
			{
				count += laps[i].crashRoadSideCount;
			}
			return count;
		}
	}

	public int TotalN2OFireCount
	{
		get
		{
			int count = 0;
			for (int i = 0; i < laps.Length; i++)
			{
				count += laps[i].n2oFireCount;
			}
			return count;
		}
	}

	public void Reset()
	{
		for (int i = 0; i < laps.Length; i++)
		{
			laps[i] = new LapInfo();
		}
		totalTime = 0f;
		isFinishedLaps = false;
		finishedStatus = RaceConst.RACE_FINISHED_SUCCESS;
	}

	public void UpdateResult(WMCar car)
	{
		int circles = RaceManager.levelConfig.circles;
		isFinishedLaps = car.RaceFinished;
		standing = car.standing;
		// Only completed laps get times. Example: with 3 circles finished, slots 0 to 2 are
		// filled; an unfinished car at lap 1 fills slot 0 only.
		int finishedLaps = isFinishedLaps ? circles : car.currentLap;
		for (int i = 0; i < laps.Length; i++)
		{
			laps[i].time = i < finishedLaps ? car.timeRecords[i] : 0f;
		}
		if (isFinishedLaps)
		{
			finishedStatus = RaceConst.RACE_FINISHED_SUCCESS;
			totalTime = car.totalTime;
		}
		else
		{
			finishedStatus = RaceManager.instance.finishedStatus;
			// An unfinished hero gets -1 as its total; AI cars get an estimate.
			totalTime = vehicle.isHero ? -1f : EstimateTotalTime(car, circles);
		}
	}

	private static float EstimateTotalTime(WMCar car, int circles)
	{
		float passed = car.PassDistance;
		// With too little distance or time to extrapolate from, the raw elapsed time is returned.
		if (passed <= 1f || car.totalTime <= 0f)
		{
			return car.totalTime;
		}
		float remain = RaceManager.instance.raceway.RoadLength * circles - passed;
		// Assumes the average pace so far continues. Example: 60 s over 1000 of 3000 adds 2000 *
		// 60 / 1000 = 120, giving 180 s.
		return car.totalTime + Mathf.Max(remain, 0f) * car.totalTime / passed;
	}

	public class LapInfo
	{
		public float time;

		public int crashRoadSideCount;

		public int driftCount;

		public int n2oFireCount;

		public int n2oPickCount;
	}
}
