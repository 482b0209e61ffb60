/*
 * Tutorial step that labels the camera and input buttons, and opens the top message box with its
 * tips when shown.
 */
using System.Text ;
using UnityEngine ;

public class ViewButtons : AbstractTutorialView
{
    public UILabel labelCamera;
    public UILabel labelInput;

    void Awake()
    {
        labelCamera.text = i18n.GetString(640); 
        labelInput.text = i18n.GetString(639); 
    }

    void OnEnable ()
    {
        tc.ShowMsgBox(0, 602,603,604,605,593);
    }
}
