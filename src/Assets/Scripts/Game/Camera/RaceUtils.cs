/*
 * RotatePointAroundPivot turns a point by Euler angles about a pivot. CaculateDistanceToCollider
 * measures a downward ray to the road height taken from the raceway's sections, and returns
 * maxDistance when it cannot measure.
 */
using UnityEngine;

public static class RaceUtils
{
	public static Vector3 RotatePointAroundPivot(Vector3 point, Vector3 pivot, Vector3 angles)
	{
		return Quaternion.Euler(angles) * (point - pivot) + pivot;
	}

	public static float CaculateDistanceToCollider(Vector3 origin, Vector3 direction, int layer, float maxDistance)
	{
		RaceManager mgr = RaceManager.instance;
		if (layer != RaceConst.LAYER_ROAD || mgr == null || mgr.raceway == null || direction.y >= 0f)
		{
			return maxDistance;
		}
		WMRaceWay way = mgr.raceway;
		float lateral;
		float distance = way.sectionMgr.Project(origin, out lateral);
		WMSectionPositionInfo info = new WMSectionPositionInfo();
		way.FindSection(distance, info);
		if (Mathf.Abs(lateral) > way.RoadWidth * 0.5f)
		{
			return maxDistance;
		}
		// Distance along the ray to the section's height: 3 above the road with direction (0, -1,
		// 1) gives 3 / 0.707, about 4.24.
		float hit = (origin.y - info.position.y) / -direction.normalized.y;
		return hit >= 0f && hit <= maxDistance ? hit : maxDistance;
	}
}
