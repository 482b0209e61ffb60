/*
 * Holds the data needed to spawn one racer. The hero constructor copies the car's current stats.
 * The AI constructor takes its car and paint from an AIInfo and, when AICompensate is -1, moves
 * the AI's speed and acceleration toward the hero's before building the engine data.
 */
using UnityEngine;
using System;

/// <summary>
/// 记录车辆的信息
/// </summary>
public class VehicleInfo
{
	public bool isHero;
	public string namePlayer;
	public string nameVehicle;
	public int carId;
	public string carName;
	public string imgHead;
	public PaintInfo paintInfo;
	public WMCar_EngineData engineData;
	public CarInfo carInfo;
	public AIInfo aiInfo;

	public VehicleInfo(bool isHero, string namePlayer, string imgHead, CarInfo info, float? intelligent = null)
	{
		this.carInfo = info;
		this.isHero = isHero;
		this.namePlayer = namePlayer;
		this.imgHead = imgHead;
		this.carName = info.CarName;
		this.nameVehicle = info.Alias;
		this.carId = info.Id;
		this.paintInfo = info.GetCurrentSelectedPaint();
		this.engineData = new WMCar_EngineData(info.CurrentMaxSpeed, info.CurrentRealAccele);
	}

	public VehicleInfo(AIInfo ai, VehicleInfo hero)
	{
		this.carInfo = ai.CarInfo;
		this.carId = carInfo.Id;
		this.isHero = false;
		this.namePlayer = ai.RoleInfo.Name;
		this.imgHead = String.Empty;
		this.carName = carInfo.CarName;
		this.nameVehicle = carInfo.Alias;
		this.paintInfo = ai.PaintInfo;

		this.aiInfo = ai;

		// Closes 80% of the gap to the hero. With an AI top speed of 200 and a hero speed of 150,
		// the result is 200 - 50 × 0.8 = 160, but never below 80% of the car's base speed. With an
		// AI acceleration of 10 and a hero acceleration of 12, the result is 10 + 2 × 0.8 = 11.6,
		// but never above the base acceleration ÷ 0.8. Each stat is changed only when the hero is
		// weaker in speed or stronger in acceleration.
		if (ai.AICompensate == -1)
		{
			float maxSpeed = ai.MaxSpeed;
			float accel = ai.RealAccele;
			if (hero.carInfo.CurrentMaxSpeed < ai.MaxSpeed)
			{
				maxSpeed = Mathf.Max(ai.MaxSpeed - (ai.MaxSpeed - hero.carInfo.CurrentMaxSpeed) * 0.8f,
						carInfo.BaseMaxSpeed * 0.8f);
			}
			if (hero.carInfo.CurrentRealAccele > ai.RealAccele)
			{
				accel = Mathf.Min(ai.RealAccele - (ai.RealAccele - hero.carInfo.CurrentRealAccele) * 0.8f,
						carInfo.BaseRealAccele / 0.8f);
			}
			Debug.Log(ai.RoleInfo.Name + "======== speed from: " + ai.MaxSpeed + "=>" + maxSpeed + ", accel: "+ ai.RealAccele + " => " + accel);
			this.engineData = new WMCar_EngineData(maxSpeed, accel);
		}
		else
		{
			this.engineData = new WMCar_EngineData(ai.MaxSpeed, ai.RealAccele);
		}
	}
}
