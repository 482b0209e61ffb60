/*
 * Pulses a widget's alpha between 0 and 1 at 2 units per real-time second, reversing at each end,
 * so it keeps running while timeScale is zero. Alpha starts at 1 with a positive step, so the
 * first frame reverses and the widget fades out first.
 */
using UnityEngine ;

public class FlashAlpha : MonoBehaviour
{
    private UIWidget target ;
    private float alphaStep;
    private float startTime ;

    void Awake()
    {
        target = gameObject.GetComponent<UIWidget>() ;
    }

    void OnEnable()
    {
        target.alpha = 1 ;
        alphaStep = 2f ;
        startTime = Time.realtimeSinceStartup ;
    }

    void Update ()
    {
        float currentTime = Time.realtimeSinceStartup ;
        float delayTime = currentTime - startTime ;
        float tmp = target.alpha + alphaStep * delayTime ;
        if (tmp < 0)
        {
            target.alpha = 0 ;
            alphaStep = -alphaStep ;
        }
        else if (tmp > 1f)
        {
            target.alpha = 1f ;
            alphaStep = -alphaStep ;
        }
        else
        {
            target.alpha = tmp ;
        }

        startTime = currentTime ;
    }
}
