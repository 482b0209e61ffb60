using UnityEngine;

// 统计帧率, 每秒一个样本
public class FPSCounter2 : MonoBehaviour
{
	public static int totalSamples = 0;
	public static float minimumFPS = 0;
	public static float averageFPS = 0;

	private float elapsed = 0;
	private int frames = 0;

	void Update()
	{
		elapsed += Time.deltaTime;
		frames++;
		if (elapsed >= 1f)
		{
			float fps = frames / elapsed;
			averageFPS = (averageFPS * totalSamples + fps) / (totalSamples + 1);
			minimumFPS = totalSamples == 0 ? fps : Mathf.Min(minimumFPS, fps);
			totalSamples++;
			elapsed = 0;
			frames = 0;
		}
	}
}
