/*
 * Turning tutorial step: Start fills the touch and gravity brake labels and the turn labels from
 * localized strings. On enable it shows either the touch or the gravity turn prompt, chosen by
 * tc.isScreenInputMode, along with a matching message box.
 */
using UnityEngine;

public class ViewTouchTurn : AbstractTutorialView
{
	public GameObject gravityTurn;
	public GameObject touchTurn;

    public UILabel labelGravityBrakeLeft;
    public UILabel labelGravityBrakeRight;

    public UILabel labelTouchBrakeLeft;
    public UILabel labelTouchBrakeRight;

    public UILabel labelTouchTurnLeft;
    public UILabel labelTouchTurnRight;

    private void Start()
    {
        labelGravityBrakeLeft.text = labelTouchBrakeLeft.text = i18n.GetString(592);
        labelGravityBrakeRight.text = labelTouchBrakeRight.text = i18n.GetString(592);
        labelTouchTurnLeft.text = i18n.GetString(590);
        labelTouchTurnRight.text = i18n.GetString(591);
	}

    void OnEnable()
    {
    	if(tc.isScreenInputMode())
    	{
    		touchTurn.SetActive(true);
        	tc.ShowMsgBox(0, 588, 589, 594, 595, 593);
    	}
    	else
    	{
    		gravityTurn.SetActive(true);
        	tc.ShowMsgBox(0,634, 635, 594, 595, 593);
    	}	
    } 
}
