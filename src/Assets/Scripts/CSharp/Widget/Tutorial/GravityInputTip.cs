/*
 * Rocks the object around z: starting at -30 degrees, it turns at 120 degrees per real-time second
 * for 0.5 s, then reverses. The frame that passes the interval only resets the clock, so each
 * swing is slightly under 60 degrees.
 */
using UnityEngine ;

public class GravityInputTip : MonoBehaviour
{
    private const float ROTATION_INTERVAL = 0.5f ;
    private Transform  sensor ;

    private float shakeTime;
    private int direction;
    private float startTime ;

    void Awake()
    {
        sensor = transform ;
    }

    void OnEnable()
    {
        sensor.localEulerAngles = new Vector3(0, 0, -30) ;
        shakeTime = 0 ;
        direction = 1 ;
        startTime = Time.realtimeSinceStartup ;
    }

	void Update ()
    {
        float currentTime = Time.realtimeSinceStartup ;
        float delayTime = currentTime - startTime ;
        Debug.Log("shakeTime:" + delayTime) ;

        if (delayTime > ROTATION_INTERVAL)
        {
            delayTime = shakeTime = 0f ;
            startTime = currentTime ;
            direction = -direction ;
            return ;
        }

        sensor.Rotate(0f, 0f, direction * (delayTime - shakeTime) * 60f / ROTATION_INTERVAL) ;
        shakeTime = delayTime ;
    }
}
