/*
 * Turns the child WMSection objects into a closed loop. Initialize orders them, reversed when
 * asked, links each to the next, and records each section's start distance and length. It then
 * moves startPoint onto the first section. Road distances wrap around the total length, so any
 * distance, negative included, maps to a section and a point on its centre line. Spawn slots sit
 * behind the start in two columns. sectionMgr is null until Initialize runs, so every lookup must
 * come after it.
 */
using UnityEngine;

public class WMRaceWay : MonoBehaviour
{
	private const float SPAWN_ROW_SPACE = 10f;

	private const float SPAWN_SIDE_RATIO = 0.2f;

	public float RoadWidth = 16f;

	public int roadSideWidth = 2;

	public Transform startPoint;

	public BoxCollider roadSide;

	[HideInInspector]
	public int racingReverse = 1;

	[HideInInspector]
	public SectionManager sectionMgr;

	public float RoadLength
	{
		get { return sectionMgr.roadLength; }
	}

	public void Initialize(bool reverse)
	{
		racingReverse = reverse ? -1 : 1;
		sectionMgr = new SectionManager(GetComponentsInChildren<WMSection>(), reverse);
		startPoint.position = sectionMgr.sections[0].StartPoint.position;
		startPoint.rotation = sectionMgr.sections[0].StartPoint.rotation;
		roadSide.gameObject.layer = RaceConst.LAYER_ROADSIDE;
	}

	public WMSection FindSection(float distance)
	{
		return sectionMgr.Find(distance);
	}

	public bool FindSection(float distance, WMSectionPositionInfo info)
	{
		if (sectionMgr.sections.Length == 0)
		{
			return false;
		}
		WMSection section = sectionMgr.Find(distance);
		// The offset runs straight along the section's forward axis, so positions follow the
		// straight line between section origins.
		float local = Mathf.Repeat(distance, sectionMgr.roadLength) - section.distance;
		info.directionForward = section.StartPoint.forward;
		info.directionRight = section.StartPoint.right;
		info.position = section.StartPoint.position + info.directionForward * local;
		// Usable half-width on each side. With the default width of 16 and side width of 2, it is
		// 8 - 2 = 6.
		info.left = info.right = RoadWidth * 0.5f - roadSideWidth;
		return true;
	}

	public WMSpawnPointInfo GetSpawnPosition(int index)
	{
		WMSectionPositionInfo info = new WMSectionPositionInfo();
		// Each row of two is 10 units further back: indexes 0 and 1 sit at -10, indexes 2 and 3 at
		// -20. The negative distance wraps to the end of the loop.
		FindSection(-(index / 2 + 1) * SPAWN_ROW_SPACE, info);
		float side = index % 2 == 0 ? -1f : 1f;
		WMSpawnPointInfo spawn = new WMSpawnPointInfo();
		// Even indexes go left and odd ones right, each 0.2 of the road width off centre, which is
		// 3.2 units at width 16.
		spawn.position = info.position + info.directionRight * side * RoadWidth * SPAWN_SIDE_RATIO;
		spawn.rotation = Quaternion.LookRotation(info.directionForward);
		return spawn;
	}

	public class SectionManager
	{
		public WMSection[] sections;

		public float roadLength;

		public SectionManager(WMSection[] list, bool reverse)
		{
			int count = list.Length;
			sections = new WMSection[count];
			for (int i = 0; i < count; i++)
			{
				// In reverse, section 0 stays first and the rest run backward; four sections come
				// out as 0, 3, 2, 1.
				sections[i] = reverse ? list[(count - i) % count] : list[i];
			}
			roadLength = 0f;
			for (int i = 0; i < count; i++)
			{
				WMSection section = sections[i];
				WMSection next = sections[(i + 1) % count];
				Vector3 way = next.transform.position - section.transform.position;
				section.Next = next;
				section.distance = roadLength;
				section.length = way.magnitude;
				// Each section is turned to face the next one, so StartPoint.forward points along
				// the road. The last section links back to the first, which closes the loop.
				section.transform.rotation = Quaternion.LookRotation(way);
				roadLength += section.length;
			}
		}

		public WMSection Find(float distance)
		{
			// Binary search for the last section whose start distance is at most d; rounding mid
			// up makes low always advance. With starts 0, 40, 90 and d = 50, the search first
			// takes mid 1 (40 <= 50, so low = 1), then mid 2 (90 > 50, so high = 1), and returns
			// section 1.
			float d = Mathf.Repeat(distance, roadLength);
			int low = 0;
			int high = sections.Length - 1;
			while (low < high)
			{
				int mid = (low + high + 1) / 2;
				if (sections[mid].distance <= d)
				{
					low = mid;
				}
				else
				{
					high = mid - 1;
				}
			}
			return sections[low];
		}

		/// <summary>
		/// Picks the section whose centre segment is nearest in the horizontal plane. It returns
		/// the road distance at that point and sets lateral to the signed offset along that
		/// section's right axis. With no sections it returns 0.
		/// </summary>
		public float Project(Vector3 position, out float lateral)
		{
			float best = float.MaxValue;
			float distance = 0f;
			lateral = 0f;
			for (int i = 0; i < sections.Length; i++)
			{
				Transform start = sections[i].StartPoint;
				Vector3 offset = position - start.position;
				float along = Mathf.Clamp(Vector3.Dot(offset, start.forward), 0f, sections[i].length);
				Vector3 side = offset - start.forward * along;
				side.y = 0f;
				if (side.sqrMagnitude < best)
				{
					best = side.sqrMagnitude;
					distance = sections[i].distance + along;
					lateral = Vector3.Dot(side, start.right);
				}
			}
			return distance;
		}
	}
}
