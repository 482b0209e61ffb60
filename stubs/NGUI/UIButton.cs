// Part of the stand-in for NGUI: button colour and scale components keep their settings; they change nothing on screen.
using UnityEngine;

/// <summary>Tints a button on hover/press in NGUI; here it keeps its default colour.</summary>
public class UIButtonColor : MonoBehaviour
{
    [SerializeField] Color mColor = Color.white;

    public Color defaultColor
    {
        get { return mColor; }
        set { mColor = value; }
    }
}

/// <summary>A button: keeps its disabled colour.</summary>
public class UIButton : UIButtonColor
{
    public Color disabledColor = Color.gray;
}

/// <summary>Scales a button on hover/press in NGUI; here it keeps its settings.</summary>
public class UIButtonScale : MonoBehaviour
{
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);

    [SerializeField] Vector3 mScale = new Vector3(1f, 1f, 1f);

    /// <summary>The button's resting scale (custom member of the game's NGUI).</summary>
    public Vector3 MScale
    {
        get { return mScale; }
        set { mScale = value; }
    }
}
