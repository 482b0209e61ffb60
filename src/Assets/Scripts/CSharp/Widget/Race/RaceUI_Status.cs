/*
 * Shows a status text at full alpha, then fades it over its last 0.3 seconds and clears it.
 * showTime counts down in Update, and -1 means idle.
 */
using UnityEngine ;

public class RaceUI_Status : MonoBehaviour
{
    public UILabel labelStatus ;
    private float showTime = -1 ;

    void Update ()
    {
        if (showTime > 0)
        {
            showTime -= Time.deltaTime;
            if (showTime > 0.3f)
            {
                
            }
            else if (showTime > 0)
            {
                // The factor 3.3 maps the last 0.3 s to an alpha from about 1 down to 0; with 0.15
                // s left, alpha is 0.495.
                labelStatus.alpha = showTime * 3.3f ;
            }
            else
            {
                showTime = -1 ;
                labelStatus.alpha = 0f ;
                labelStatus.text = null ;
            }
        }
    }

    public void ShowText(string text)
    {
        showTime = 1.3f ;
        labelStatus.text = text ;
        labelStatus.alpha = 1f ;
    }

    public void ClearText()
    {
        labelStatus.text = null ;
    }
}
