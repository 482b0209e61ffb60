/*
 * Engine numbers for one car, adding nitro fields and a one-time speed scaling step.
 */
using System;
using System.Runtime.CompilerServices;

public class WMCar_EngineData : WMEngineData
{
	public float nitroSpeed;

	public float nitroPower;

	private bool isAdjusted;

	public WMCar_EngineData(float topSpeed, float accel)
	{
		this.nitroSpeed = 30f;
		this.nitroPower = 10f;
		this.topSpeed = topSpeed + 0.1f;
		this.accel100 = accel;
	}

	/// <summary>
	/// Runs once: a top speed of 200 becomes 150, for players the global ratio becomes 200 / 150 =
	/// 1.333, and accel100 rises by a quarter.
	/// </summary>
	public void AdjustSpeedByGlobalRatio(bool autoDrive)
	{
		if (!this.isAdjusted)
		{
			this.isAdjusted = true;
			Single num = this.topSpeed;
			Single single = this.topSpeed;
			this.topSpeed = (single - 100f) * 0.5f + 100f;
			if (!autoDrive)
			{
				RaceConst.GLOBAL_SPEED_RATIO_DIV = num / this.topSpeed;
			}
			this.accel100 = this.accel100 * 1.25f;
		}
	}
}
