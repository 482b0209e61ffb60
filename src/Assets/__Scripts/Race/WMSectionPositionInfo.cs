/*
 * Result holder that WMRaceWay.FindSection fills: centre position, axes and usable side widths.
 */
using UnityEngine;

public class WMSectionPositionInfo
{
	public Vector3 position;

	public Vector3 directionForward;

	public Vector3 directionRight;

	public float left;

	public float right;
}
