/// <summary>
/// Plain holder of a top speed and an acceleration figure.
/// </summary>
public class WMEngineData
{
	public float topSpeed;

	public float accel100;
}
