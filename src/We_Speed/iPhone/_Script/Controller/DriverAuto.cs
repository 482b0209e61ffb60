/*
 * AI steering that chases a target lateral offset on the road. Every SENSE_INTERVAL seconds, Sense
 * looks for a slower car ahead within LOOK_AHEAD and sideways within LANE_CLEAR, then targets a
 * lane LANE_SHIFT away from it. EscapeFollow, FrontBlock and HitCar set targets directly. Every
 * target goes through SetTarget, which keeps it inside the road and pauses sensing for REACT_TIME
 * seconds.
 */
using UnityEngine;

public class DriverAuto : AbstractDriver
{
	private const float STEER_GAIN = 0.4f;

	private const float LOOK_AHEAD = 20f;

	private const float LANE_CLEAR = 2.5f;

	private const float LANE_SHIFT = 4f;

	private const float EDGE_MARGIN = 1.5f;

	private const float REACT_TIME = 2f;

	private const float SENSE_INTERVAL = 0.25f;

	/// <summary>
	/// Desired lateral offset; Drive steers toward it in proportion to the remaining gap.
	/// </summary>
	private float targetLateral;

	private bool hasTarget;

	/// <summary>
	/// Counts down every frame; while it is positive, Sense ignores traffic so the current target
	/// is held.
	/// </summary>
	private float reactTime;

	private float senseTime;

	public DriverAuto(WMCar car, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
		: base(car, wayKnow, userInput)
	{
	}

	public override void Reset()
	{
		base.Reset();
		hasTarget = false;
		reactTime = 0f;
		senseTime = 0f;
	}

	public override void Drive(float deltaTime)
	{
		if (!hasTarget)
		{
			hasTarget = true;
			// The first Drive after Reset targets the current lateral, so the car starts out
			// driving straight.
			targetLateral = wayKnow.lateral;
		}
		reactTime -= deltaTime;
		senseTime -= deltaTime;
		if (senseTime <= 0f)
		{
			senseTime = SENSE_INTERVAL;
			Sense();
		}
		// Example: with target 3 and lateral 0, (3 - 0) * 0.4 = 1.2, which is clamped to full
		// steer 1.
		float steer = Mathf.Clamp((targetLateral - wayKnow.lateral) * STEER_GAIN, -1f, 1f);
		car.carSteer = Mathf.MoveTowards(car.carSteer, steer, RaceConst.BUTTON_PRESS_DAMPING * deltaTime);
		car.carBrake = false;
		car.AutoN2O();
	}

	public void EscapeFollow(WMCar other)
	{
		if (other != null)
		{
			// Shifts LANE_SHIFT away from the other car's side; when both laterals are equal, the
			// shift is positive.
			float side = other.wayKnow.lateral > wayKnow.lateral ? -1f : 1f;
			SetTarget(wayKnow.lateral + side * LANE_SHIFT);
		}
	}

	public void FrontBlock(WMCar other)
	{
		SetTarget(other.wayKnow.lateral);
	}

	public void HitCar(WMCar other)
	{
		SetTarget(other.wayKnow.lateral);
	}

	private void SetTarget(float lateral)
	{
		// Usable half width of the road. Example: width 12 and roadside 1 give 6 - 1 - 1.5 = 3.5.
		float limit = wayKnow.raceWay.RoadWidth * 0.5f - wayKnow.raceWay.roadSideWidth - EDGE_MARGIN;
		targetLateral = Mathf.Clamp(lateral, -limit, limit);
		hasTarget = true;
		reactTime = REACT_TIME;
	}

	private void Sense()
	{
		RaceManager mgr = RaceManager.instance;
		if (mgr == null || reactTime > 0f)
		{
			return;
		}
		for (int i = 0; i < mgr.PlayerCount; i++)
		{
			WMCar other = mgr.cars[i];
			if (other == car || !other.enabled)
			{
				continue;
			}
			float gap = other.PassDistance - car.PassDistance;
			float side = other.wayKnow.lateral - wayKnow.lateral;
			if (gap > 0f && gap < LOOK_AHEAD && Mathf.Abs(side) < LANE_CLEAR && other.carSpeedM < car.carSpeedM)
			{
				// Passes the blocker on its side nearer the road centre; the return stops the scan
				// at the first match in car order.
				SetTarget(other.wayKnow.lateral + (other.wayKnow.lateral > 0f ? -LANE_SHIFT : LANE_SHIFT));
				return;
			}
		}
	}
}
