/*
 * On each enable, shows the hurt overlay at alpha 0.8, randomly upright or turned 180 degrees. It
 * then fades to 0 over one third of a second in scaled time.
 */
using UnityEngine ;

public class ScreenHurtWidget : AbstractWidget
{
    public UITexture texScreen ;
    private const float ALPHA1 = 0.8f ;
    private const float ALPHA2 = 0f ;
    private float currentTime;

    void OnEnable()
    {
        currentTime = 0;
        texScreen.alpha = ALPHA1;
        int iFlip = Random.Range(0, 2);
        if (iFlip == 0)
        {
            texScreen.cachedTransform.localEulerAngles = Vector3.zero;
        }
        else
        {
            texScreen.cachedTransform.localEulerAngles = new Vector3(0f, 0f, 180f);
        }
    }

    void Update()
    {
        currentTime += Time.deltaTime;
        // Lerp clamps t, so after 0.1 s alpha is 0.56, and from about 0.33 s on it stays 0.
        texScreen.alpha = Mathf.Lerp(ALPHA1, ALPHA2, currentTime * 3f);
    }
}
