// Part of the stand-in for NGUI: UIEventListener, the click path. Events arrive as messages (SendMessage("OnClick") etc.).
using UnityEngine;

/// <summary>Turns NGUI's event messages on its GameObject into delegate calls, as NGUI does:
/// SendMessage("OnClick") on the object calls onClick(gameObject).</summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);

    /// <summary>Custom delegate of the game's NGUI (its dialogs call it with (GameObject, int, bool)).</summary>
    public delegate void IntDelegate(GameObject go, int value, bool state);

    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onPress;

    void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    void OnDoubleClick()
    {
        if (onDoubleClick != null) onDoubleClick(gameObject);
    }

    void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    /// <summary>The listener on go, added if it has none.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}
