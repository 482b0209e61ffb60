/*
 * One road piece whose own transform is its start point; SectionManager fills in Next, distance
 * and length.
 */
using UnityEngine;

public class WMSection : MonoBehaviour
{
	[HideInInspector]
	public WMSection Next;

	[HideInInspector]
	public float distance;

	[HideInInspector]
	public float length;

	public Transform StartPoint
	{
		get { return transform; }
	}
}
