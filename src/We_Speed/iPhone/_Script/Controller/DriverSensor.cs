/*
 * Tilt steering: the device's x acceleration times 2.5, clamped to ±1, is the target, so a tilt of
 * 0.4 already gives full steer. Brake still comes from the input.
 */
using UnityEngine;

public class DriverSensor : AbstractDriver
{
	private const float SENSOR_RATIO = 2.5f;

	public DriverSensor(WMCar car, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
		: base(car, wayKnow, userInput)
	{
	}

	public override void Drive(float deltaTime)
	{
		float target = Mathf.Clamp(Input.acceleration.x * SENSOR_RATIO, -1f, 1f);
		car.carSteer = Mathf.MoveTowards(car.carSteer, target, RaceConst.BUTTON_PRESS_DAMPING * deltaTime);
		car.carBrake = userInput.GetBrake();
	}
}
