/*
 * Draws a number as a row of digit sprites, with the most significant digit in the first slot.
 * Values above maxValue are clamped first. The unused slots are blanked, and the widget can hide
 * itself one second later. Show splits the value into tmpValue and maps each digit to a sprite
 * name. Hide and AsyncHide both use the "Hide" invoke, so only one delayed hide is pending at a
 * time.
 */
using UnityEngine ;

public class RaceUI_Num : AbstractWidget
{
    public UISprite[] spriteNums = null ;
    public GameObject objCached = null ;

    private int currentValue ;
    private int[] tmpValue = new int[4] ;

    protected int positions = 0 ;
    public int maxValue = 999 ;
    private static readonly Vector3 rightOffset = new Vector3(50f, 0f, 0f);

    protected static readonly string[] spriteNames =
    {
        "efx_0",
        "efx_1",
        "efx_2",
        "efx_3",
        "efx_4",
        "efx_5",
        "efx_6",
        "efx_7",
        "efx_8",
        "efx_9",
    } ;

    public virtual void Show(int num, bool autoClose)
    {
        if (num > maxValue)
        {
            num = maxValue;
        }

        if (currentValue == num)
        {
            return ;
        }

        if (!objCached.activeSelf)
        {
            objCached.SetActive(true);
        }

        // Example 507: the loop stores 7, then 0, and leaves 5 in tmpValue[2] with positions 2.
        // The next loop then writes 5, 0, 7 into slots 0 to 2.
        positions = 0;
        while (num >= 10)
        {
            tmpValue[positions++] = num % 10 ;
            num /= 10 ;
        }

        tmpValue[positions] = num ;

        for (int i=0; i<=positions; ++i)
        {
            spriteNums[i].spriteName = spriteNames[tmpValue[positions - i]] ;
        }

        for (int i=positions+1; i<spriteNums.Length; ++i)
        {
            spriteNums[i].spriteName = null ;
        }
    
        if (autoClose)
        {
            AsyncHide();
        }
    }

    public override void Hide()
    {
        CancelInvoke("Hide") ;
        objCached.SetActive(false);
    }

    public void AsyncHide()
    {
        CancelInvoke("Hide") ;
        Invoke("Hide", 1f) ;
    }
}
