/*
 * Flickers the nitro overlay between alpha 1 and 0.6, switching every second frame in a four-frame
 * cycle. The flicker freezes while timeScale is under 0.5. The tint is set from outside through
 * setTextureColor.
 */
using UnityEngine ;

public class ScreenNitro : AbstractWidget
{
    public UITexture texScreen ;
    const float ALPHA1 = 1f ;
    const float ALPHA2 = 0.6f ;

    private int mCounter;

    private float currentTime;

    void OnEnable ()
    {
        mCounter = 0;
        currentTime = 2;
    }

    public void setTextureColor(Color color){
        texScreen.color = color;
    }

    void Update ()
    {
        if (Time.timeScale < 0.5f)
        {
            return ;
        }

        mCounter ++;
        if(mCounter == 2){
            texScreen.alpha = ALPHA1;
        } else if (mCounter == 4){
            texScreen.alpha = ALPHA2;
            mCounter = 0;
        }
    }
}
