/// <summary>
/// Named race states; StopPBAfterGame and StopAfterGamePB share the value 9, so they compare equal.
/// </summary>
public enum RaceStatus
{
	Invalid = -1,
	Idle = 0,
	Ready = 1,
	Racing = 2,
	Paused = 3,
	Resume = 4,
	Stoped = 5,
	WaitPB = 6,
	StopPB = 7,
	ARPaused = 8,
	StopPBAfterGame = 9,
	StopAfterGamePB = 9
}
