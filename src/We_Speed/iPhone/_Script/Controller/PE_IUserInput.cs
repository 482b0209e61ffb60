/// <summary>
/// Input source for drivers: a steer value, whether steering is pressed (nonzero) and brake.
/// </summary>
public interface PE_IUserInput
{
	float GetSteer();

	int GetSteerPressed();

	bool GetBrake();
}
