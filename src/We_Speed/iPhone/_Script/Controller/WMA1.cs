/*
 * Speed model for the car. SetTopSpeed converts km/h to m/s while keeping any active nitro bonus.
 * Each frame, UpdateSpeed either brakes, accelerates toward the limit, or bleeds off speed above
 * it.
 */
using UnityEngine;

public class WMA1 : WMB1
{
	protected const float KMH_TO_MS = 0.2777778f;

	private const float SPEED_100_MS = 100f * KMH_TO_MS;

	private const float ACCEL_FULL_RATIO = 0.5f;

	private const float ACCEL_MIN_RATIO = 0.1f;

	private const float BRAKE_DECEL = 12f;

	private const float OVERSPEED_DECEL = 4f;

	[HideInInspector]
	public float topSpeed;

	[HideInInspector]
	public float BodyRotationAngle;

	[HideInInspector]
	public float accel100;

	[HideInInspector]
	public float topSpeedMS;

	[HideInInspector]
	public float topSpeedMSLimited;

	[HideInInspector]
	public float nitroAccel;

	public void SetEngineData(WMCar_EngineData data)
	{
		SetTopSpeed(data.topSpeed, data.accel100);
	}

	public void SetTopSpeed(float topSpeed, float accel100)
	{
		// Keeps the current nitro headroom across a top speed change; it is zero while nitro is
		// off.
		float nitroAdd = carNitro ? topSpeedMSLimited - topSpeedMS : 0f;
		this.topSpeed = topSpeed;
		this.accel100 = accel100;
		topSpeedMS = topSpeed * KMH_TO_MS;
		topSpeedMSLimited = topSpeedMS + nitroAdd;
	}

	protected void UpdateSpeed(float deltaTime)
	{
		float limit = carNitro ? topSpeedMSLimited : topSpeedMS;
		if (carBrake && !driftState)
		{
			carSpeedM = Mathf.Max(0f, carSpeedM - BRAKE_DECEL * deltaTime);
		}
		else if (carSpeedM < limit)
		{
			// Base acceleration reaches 100 km/h in accel100 seconds. Example: 5 s gives 27.78 /
			// 5, about 5.56 m/s².
			float accel = SPEED_100_MS / Mathf.Max(accel100, 0.1f);
			// Full rate while speed is at or below half the limit, tapering linearly above that,
			// but never below 10%.
			float ratio = Mathf.Clamp((limit - carSpeedM) / (limit * ACCEL_FULL_RATIO), ACCEL_MIN_RATIO, 1f);
			accel *= ratio;
			if (carNitro)
			{
				accel += nitroAccel;
			}
			carSpeedM = Mathf.Min(limit, carSpeedM + accel * deltaTime);
		}
		else
		{
			// Above the limit, for example after nitro ends, speed drops at 4 m/s² but never below
			// the limit.
			carSpeedM = Mathf.Max(limit, carSpeedM - OVERSPEED_DECEL * deltaTime);
		}
	}
}
