using UnityEngine;

/// <summary>
/// 适配器
/// </summary>
public class AdapterScript : MonoBehaviour
{
	
	/// <summary>
	/// With a fixed aspect the camera ignores the screen's real ratio, so screens of another ratio
	/// show the image stretched.
	/// </summary>
	void Start ()
	{		
	
		//摄像机Aspect调成固定的  这个能保证Ui不缩放
		camera.aspect = 1.77777777777778f;
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
}
