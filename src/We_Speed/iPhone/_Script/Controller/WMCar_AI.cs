/*
 * AI racer built on WMCar: Setup reads tuning from the vehicle's aiInfo, and AutoN2O, HitCar,
 * BlockCar and OnBeFollowed act on it, most of them through the DriverAuto the base Setup creates
 * for auto cars.
 */
using System;
using UnityEngine;

public class WMCar_AI : WMCar
{
	private WMCar_AI.RhythmType rhythmType;

	private int sideCrash;

	private int frontBlock;

	private int followEscape;

	private int savedN2OCount;

	private float distance13;

	private float distance23;

	private float turnDecay;

	public WMCar_AI()
	{
	}

	/// <summary>
	/// Any rhythm text other than Lead or Stale means Surpass, the only type needing thresholds: a
	/// third and two thirds of full race length, so RoadLength 900 and 2 laps give 600 and 1200.
	/// driftDecay is multiplied by 11 minus AIRotate, so 3 gives times 8.
	/// </summary>
	public override void Setup(int id, VehicleInfo info, RaceManager raceMgr, bool autoDrive)
	{
		base.Setup(id, info, raceMgr, autoDrive);
		if (info.aiInfo.AIRhythmType == "Lead")
		{
			this.rhythmType = WMCar_AI.RhythmType.Lead;
		}
		else if (info.aiInfo.AIRhythmType == "Stale")
		{
			this.rhythmType = WMCar_AI.RhythmType.Stale;
		}
		else
		{
			this.rhythmType = WMCar_AI.RhythmType.Surpass;
			this.distance13 = raceMgr.raceway.RoadLength * (float)RaceManager.levelConfig.circles / 3f;
			this.distance23 = this.distance13 * 2f;
		}
		this.sideCrash = info.aiInfo.AICrush;
		this.frontBlock = info.aiInfo.AIBlock;
		this.followEscape = info.aiInfo.AIUnfollow;
		this.turnDecay = info.aiInfo.AIRotate;
		this.savedN2OCount = info.aiInfo.AIN2OAmount;
		this.stockNitro.Refresh(this.savedN2OCount);
		this.driftDecay = this.driftDecay * (11f - this.turnDecay);
		this.carType = (WMCar.CarType)info.aiInfo.AIGroup;
	}

	public override void Reset()
	{
		base.Reset();
		if (this.stockNitro != null)
		{
			this.stockNitro.Refresh(this.savedN2OCount);
		}
	}

	protected override void OnSetupComponent(Transform comp)
	{
		base.OnSetupComponent(comp);
	}

	/// <summary>
	/// Escapes only when AIUnfollow is 1; like HitCar and BlockCar this casts carDriver to
	/// DriverAuto, which holds only when Setup ran with autoDrive true.
	/// </summary>
	protected override void OnBeFollowed(WMCar other)
	{
		base.OnBeFollowed(other);
		if (this.followEscape == 1)
		{
			((DriverAuto)this.carDriver).EscapeFollow(other);
		}
	}

	public override void HitCar(WMCar other)
	{
		((DriverAuto)this.carDriver).HitCar(other);
	}

	public override void BlockCar(WMCar other)
	{
		((DriverAuto)this.carDriver).FrontBlock(other);
	}

	/// <summary>
	/// Lead fires on every call; Stale fires when more than 15 behind the player racer; Surpass
	/// fires freely past two thirds and, past one third, only when more than 15 behind.
	/// </summary>
	public override void AutoN2O()
	{
		if (!base.RaceFinished)
		{
			WMCar_AI.RhythmType rhythmType = this.rhythmType;
			switch (rhythmType)
			{
				case WMCar_AI.RhythmType.Lead:
				{
					this.stockNitro.FireProp();
					break;
				}
				case WMCar_AI.RhythmType.Stale:
				{
					float passDistance = this.raceMgr.racer.PassDistance - this.PassDistance;
					if (passDistance > 15f)
					{
						this.stockNitro.FireProp();
						break;
					}
					else
					{
						break;
					}
				}
				case WMCar_AI.RhythmType.Surpass:
				{
					Single passDistance1 = this.PassDistance;
					if (passDistance1 > this.distance23)
					{
						this.stockNitro.FireProp();
					}
					else if (passDistance1 > this.distance13 && this.raceMgr.racer.PassDistance - passDistance1 > 15f)
					{
						this.stockNitro.FireProp();
					}
					break;
				}
			}
		}
	}

	/// <summary>
	/// Adds a charge only when the saved count is -1.
	/// </summary>
	public void UpdateN2OCount()
	{
		if (this.savedN2OCount == -1)
		{
			this.stockNitro.Add(1);
		}
	}

	public enum RhythmType
	{
		Lead,
		Stale,
		Surpass
	}
}
