/*
 * Button steering: the clamped steer input is the target only while a steer button is pressed,
 * otherwise zero. Steering eases toward it, and brake mirrors the input.
 */
using UnityEngine;

public class DriverScreen : AbstractDriver
{
	public DriverScreen(WMCar car, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
		: base(car, wayKnow, userInput)
	{
	}

	public override void Drive(float deltaTime)
	{
		float target = userInput.GetSteerPressed() != 0 ? Mathf.Clamp(userInput.GetSteer(), -1f, 1f) : 0f;
		car.carSteer = Mathf.MoveTowards(car.carSteer, target, RaceConst.BUTTON_PRESS_DAMPING * deltaTime);
		car.carBrake = userInput.GetBrake();
	}
}
