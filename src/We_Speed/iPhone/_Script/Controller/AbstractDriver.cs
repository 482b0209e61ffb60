/// <summary>
/// Base for steering strategies: it holds the car, its road awareness and an input source. Reset
/// zeroes steer and brake, and Drive does nothing unless a subclass overrides it.
/// </summary>
public class AbstractDriver
{
	protected WMCar car;

	protected WMRaceWayAwareness wayKnow;

	protected PE_IUserInput userInput;

	public AbstractDriver(WMCar car, WMRaceWayAwareness wayKnow, PE_IUserInput userInput)
	{
		this.car = car;
		this.wayKnow = wayKnow;
		this.userInput = userInput;
	}

	public virtual void Reset()
	{
		car.carSteer = 0f;
		car.carBrake = false;
	}

	public virtual void Drive(float deltaTime)
	{
	}
}
