/*
 * Spins the transform at -90 degrees per second around z, restarting from zero rotation on each
 * enable.
 */
using UnityEngine ;


public class RotationReset : MonoBehaviour
{
	public Transform myTransform ;

	void OnEnable ()
	{
		myTransform.localEulerAngles = Vector3.zero ;
	}

	void Update ()
	{
		myTransform.Rotate(0f, 0f, -90f * Time.deltaTime) ;
	}
}
