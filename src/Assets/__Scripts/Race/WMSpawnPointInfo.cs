/*
 * Spawn pose from WMRaceWay.GetSpawnPosition: position and facing.
 */
using UnityEngine;

public class WMSpawnPointInfo
{
	public Vector3 position;

	public Quaternion rotation;
}
