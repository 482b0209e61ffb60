using UnityEngine;

/// <summary>
/// 适配器
/// </summary>
public class AdapterAloneScript : MonoBehaviour
{
	
	/// <summary>
	/// Scales x and y once at start while z is kept; x 100 at a ratio of 1.5 gives 150.
	/// </summary>
	void Start ()
	{		
		Vector3 aloneSVDepth = transform.localPosition;
		transform.localPosition =  new Vector3(
			aloneSVDepth.x *Constant.ratioWidth ,
			aloneSVDepth.y *Constant.ratioHeight ,
			aloneSVDepth.z);	
		
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
}
