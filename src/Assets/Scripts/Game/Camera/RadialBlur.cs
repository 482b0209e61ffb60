/*
 * Keeps radial blur sample distance and strength, which Reset sets back to 0.5 and 1; IsSupported
 * is false at the fastest quality level.
 */
using UnityEngine;

namespace Pain
{
	public class RadialBlur : MonoBehaviour
	{
		private const float DEFAULT_SAMPLE_DIST = 0.5f;

		private const float DEFAULT_SAMPLE_STRENGTH = 1f;

		public float SampleDist = DEFAULT_SAMPLE_DIST;

		public float SampleStrength = DEFAULT_SAMPLE_STRENGTH;

		public void Reset()
		{
			SampleDist = DEFAULT_SAMPLE_DIST;
			SampleStrength = DEFAULT_SAMPLE_STRENGTH;
		}

		public bool IsSupported()
		{
			return !QualityManager.IsFastest();
		}
	}
}
