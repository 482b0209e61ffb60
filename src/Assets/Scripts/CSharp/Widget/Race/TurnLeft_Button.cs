/*
 * Widget that only holds a reference to the race UI.
 */
using UnityEngine ;

public class TurnLeft_Button : AbstractWidget
{
    public RaceUI_NGUI gui ;
}
