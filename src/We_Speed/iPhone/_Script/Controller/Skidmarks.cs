/*
 * Ring buffer of skid marks. The arrays are allocated with maxMarks slots on first use, and once
 * markCount passes maxMarks, new marks overwrite the oldest slots. Intensity is clamped to 0..1.
 */
using UnityEngine;

public class Skidmarks : MonoBehaviour
{
	public int maxMarks = 512;

	private Vector3[] positions;

	private Vector3[] normals;

	private float[] intensities;

	private int[] lastIndices;

	private int markCount;

	public int AddSkidMark(Vector3 pos, Vector3 normal, float intensity, int lastIndex)
	{
		if (positions == null)
		{
			positions = new Vector3[maxMarks];
			normals = new Vector3[maxMarks];
			intensities = new float[maxMarks];
			lastIndices = new int[maxMarks];
		}
		int index = markCount % maxMarks;
		positions[index] = pos;
		normals[index] = normal;
		intensities[index] = Mathf.Clamp01(intensity);
		lastIndices[index] = lastIndex;
		markCount++;
		return index;
	}
}
