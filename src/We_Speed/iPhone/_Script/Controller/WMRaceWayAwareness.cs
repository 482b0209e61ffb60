/*
 * Tracks a car's place on a looped road as total distance travelled plus a lateral offset. Locate
 * projects a world position onto the road, and Move advances by a forward step. Both call Refresh,
 * which wraps the distance into the lap, finds the section and fills posInfo with the position and
 * the free space on each side. Move raises lap callbacks when the distance crosses a multiple of
 * the road length.
 */
using UnityEngine;

public class WMRaceWayAwareness
{
	public delegate void LapChangedDelegate(int lap);

	public WMRaceWay raceWay;

	public WMSection current;

	public WMSectionPositionInfo posInfo = new WMSectionPositionInfo();

	public bool enabled = true;

	public float passDistance;

	public float lapDistance;

	public float lateral;

	/// <summary>
	/// Number of road lengths passed; it stays -1 until the start line is reached, so Locate can
	/// treat start positions near the end of the loop as negative distance.
	/// </summary>
	public int reachCounter = -1;

	public int currentLap;

	private LapChangedDelegate lapChanged;

	public WMRaceWayAwareness(WMRaceWay raceWay)
	{
		this.raceWay = raceWay;
	}

	public void SetLapChangedCallback(LapChangedDelegate callback)
	{
		lapChanged = callback;
	}

	public void Reset()
	{
		reachCounter = -1;
		currentLap = 0;
		passDistance = 0f;
	}

	public void Locate(Vector3 position)
	{
		float roadLength = raceWay.RoadLength;
		float distance = raceWay.sectionMgr.Project(position, out lateral);
		if (reachCounter < 0)
		{
			// Before the start, a point past the road's midpoint counts as behind the line:
			// distance 900 on a 1000 road becomes -100.
			passDistance = distance > roadLength * 0.5f ? distance - roadLength : distance;
		}
		else
		{
			passDistance = reachCounter * roadLength + distance;
		}
		Refresh();
	}

	public bool Move(float forward, float newLateral)
	{
		WMSection last = current;
		passDistance += forward;
		lateral = newLateral;
		Refresh();
		int counter = Mathf.FloorToInt(passDistance / raceWay.RoadLength);
		if (counter > reachCounter)
		{
			reachCounter = counter;
			currentLap = Mathf.Max(0, reachCounter);
			// Reaching distance 0 from a negative value sets the counter to 0 without a callback;
			// each later crossing reports the new count, and a step spanning several lengths
			// reports only the last.
			if (reachCounter > 0 && lapChanged != null)
			{
				lapChanged(reachCounter);
			}
		}
		return current != last;
	}

	private void Refresh()
	{
		lapDistance = Mathf.Repeat(passDistance, raceWay.RoadLength);
		current = raceWay.FindSection(lapDistance);
		raceWay.FindSection(lapDistance, posInfo);
		float half = raceWay.RoadWidth * 0.5f - raceWay.roadSideWidth;
		// Left and right hold the distance to each roadside edge. Example: half 5 and lateral 2
		// give left 7 and right 3.
		posInfo.left = half + lateral;
		posInfo.right = half - lateral;
	}
}
