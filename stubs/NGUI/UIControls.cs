// Part of the stand-in for NGUI: slider, scroll bar and input field keep their values.
using UnityEngine;

/// <summary>A slider: keeps its value (0..1) and full size.</summary>
public class UISlider : MonoBehaviour
{
    [SerializeField] float mValue = 1f;

    public Vector2 fullSize = new Vector2(0f, 0f);

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }
}

/// <summary>A scroll bar: keeps its value and bar size (0..1) and its background sprite.</summary>
public class UIScrollBar : MonoBehaviour
{
    [SerializeField] float mValue;
    [SerializeField] float mSize = 1f;

    public UISprite background;

    public float value
    {
        get { return mValue; }
        set { mValue = Mathf.Clamp01(value); }
    }

    public float barSize
    {
        get { return mSize; }
        set { mSize = Mathf.Clamp01(value); }
    }
}

/// <summary>A text input field: keeps what was typed (never null).</summary>
public class UIInput : MonoBehaviour
{
    [SerializeField] string mValue = "";

    public string value
    {
        get { return mValue; }
        set { mValue = value ?? ""; }
    }
}
