// Part of the stand-in for NGUI: tweens. A playing tween jumps to its end value on its next Update, applies it and disables itself.
using UnityEngine;

/// <summary>Base of the tweens. While enabled, its next Update sets the end value ("to", or "from" when played in
/// reverse) on its target and disables it, whatever the duration or method (NGUI moves there over duration seconds).</summary>
public abstract class UITweener : MonoBehaviour
{
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut,
    }

    public Method method = Method.Linear;
    public float duration = 1f;

    [SerializeField] bool mForward = true;

    /// <summary>Sets the value at factor 0 (from) or 1 (to) on the target.</summary>
    protected abstract void OnUpdate(bool atEnd);

    protected void Update()
    {
        OnUpdate(mForward);
        enabled = false;
    }

    /// <summary>Plays forward: the next Update sets "to".</summary>
    public void PlayForward()
    {
        mForward = true;
        enabled = true;
    }

    /// <summary>Puts the target back at the start ("from" when playing forward) without stopping the tween.</summary>
    public void Reset()
    {
        OnUpdate(!mForward);
    }
}

/// <summary>Tweens the alpha of the panel on its object, else of the first widget on it or below it.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(bool atEnd)
    {
        float a = atEnd ? to : from;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            panel.alpha = a;
            return;
        }
        UIWidget widget = GetComponentInChildren<UIWidget>();
        if (widget != null)
            widget.alpha = a;
    }
}

/// <summary>Tweens the colour of the first widget on its object or below it.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    protected override void OnUpdate(bool atEnd)
    {
        // Only a widget is tinted in this stub; NGUI's TweenColor also tints a renderer's material
        // or a light when no widget is found.
        UIWidget widget = GetComponentInChildren<UIWidget>();
        if (widget != null)
            widget.color = atEnd ? to : from;
    }
}

/// <summary>Tweens the local position of its transform.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(bool atEnd)
    {
        transform.localPosition = atEnd ? to : from;
    }
}

/// <summary>Tweens the local rotation (Euler angles) of its transform.</summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    protected override void OnUpdate(bool atEnd)
    {
        transform.localEulerAngles = atEnd ? to : from;
    }
}

/// <summary>Tweens the local scale of its transform.</summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    protected override void OnUpdate(bool atEnd)
    {
        transform.localScale = atEnd ? to : from;
    }
}

/// <summary>Tweens the volume of the AudioSource on its object.</summary>
public class TweenVolume : UITweener
{
    public float from = 1f;
    public float to = 1f;

    protected override void OnUpdate(bool atEnd)
    {
        AudioSource source = GetComponent<AudioSource>();
        if (source != null)
            source.volume = atEnd ? to : from;
    }
}
