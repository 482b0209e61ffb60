/*
 * An empty MonoBehaviour in namespace Pain with no members.
 */
using UnityEngine;

namespace Pain
{
	public class CamShake : MonoBehaviour
	{
	}
}
