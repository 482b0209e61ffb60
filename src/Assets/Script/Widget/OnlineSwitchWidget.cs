/*
 * Two-button switch that shows one side as selected. Each click calls SetLeftButtonSelected, which
 * gives the chosen button the pressed sprite and a yellow label, and gives the other the normal
 * sprite and a white label. The center label belongs to the left button and gets its localized
 * text on start.
 */
using UnityEngine;

public class OnlineSwitchWidget : MonoBehaviour
{
    public UISprite btnLeft;
    public UISprite btnRight;
    public UILabel labelCenter;
    public UILabel labelRight;

    // Use this for initialization
    void Start()
    {
        labelCenter.text = i18n.GetString(324);
    }

    public void OnBtnLeftClicked()
    {
        Debug.Log("!! OnlineSwitchWidget OnBtnLeftClicked ================");
        SetLeftButtonSelected(true);
    }
    public void OnBtnRightClicked()
    {
        Debug.Log("!! OnlineSwitchWidget OnBtnRightClicked ================");
        SetLeftButtonSelected(false);
    }

    /// <summary>
    /// No state is stored, so the sprites and colors are the only record of which side is selected.
    /// </summary>
    public void SetLeftButtonSelected(bool selected)
    {
        if (selected)
        {
            btnLeft.spriteName = "BtnPressed";
            btnRight.spriteName = "BtnNormal";
            labelCenter.color = Color.yellow;
            labelRight.color = Color.white;
        }
        else
        {
            btnRight.spriteName = "BtnPressed";
            btnLeft.spriteName = "BtnNormal";
            labelCenter.color = Color.white;
            labelRight.color = Color.yellow;
        }
    }
}
