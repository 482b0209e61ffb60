/*
 * Component that only stores the nitro count and auto-drive flag it is given.
 */
using UnityEngine;

public class NitroFire : MonoBehaviour
{
	public float alphaTime = 1f;

	private int activeNitros;

	private bool autoDrive;

	public void SetCurrentActiveNitros(int nitros, bool autoDrive)
	{
		activeNitros = nitros;
		this.autoDrive = autoDrive;
	}
}
