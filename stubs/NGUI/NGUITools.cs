// Part of the stand-in for NGUI: NGUITools, RealTime and NGUIText helpers.
using System.Text;
using UnityEngine;

/// <summary>NGUI's helper functions that the game calls.</summary>
public static class NGUITools
{
    static bool mLoaded;
    static float mGlobalVolume = 1f;

    /// <summary>Volume of NGUI sounds, kept in PlayerPrefs under "Sound" as NGUI does.</summary>
    public static float soundVolume
    {
        get
        {
            if (!mLoaded)
            {
                mLoaded = true;
                mGlobalVolume = PlayerPrefs.GetFloat("Sound", 1f);
            }
            return mGlobalVolume;
        }
        set
        {
            if (mGlobalVolume != value || !mLoaded)
            {
                mLoaded = true;
                mGlobalVolume = value;
                PlayerPrefs.SetFloat("Sound", value);
            }
        }
    }

    /// <summary>Plays nothing audible here; returns no source.</summary>
    public static AudioSource PlaySound(AudioClip clip)
    {
        return PlaySound(clip, 1f);
    }

    /// <summary>Plays nothing audible here; returns no source.</summary>
    public static AudioSource PlaySound(AudioClip clip, float volume)
    {
        return null;
    }

    /// <summary>The T on go or on its nearest ancestor that has one.</summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
            return null;
        T comp = go.GetComponent<T>();
        Transform t = go.transform.parent;
        while (t != null && comp == null)
        {
            comp = t.gameObject.GetComponent<T>();
            t = t.parent;
        }
        return comp;
    }

    /// <summary>Adds a child object named "Sprite" under go carrying a UISprite of the atlas, one depth above go's widgets.</summary>
    public static UISprite AddSprite(GameObject go, UIAtlas atlas, string spriteName)
    {
        int depth = -1;
        UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>();
        for (int i = 0; i < widgets.Length; ++i)
            if (widgets[i].depth > depth)
                depth = widgets[i].depth;

        GameObject child = new GameObject("Sprite");
        Transform t = child.transform;
        t.parent = go.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        child.layer = go.layer;

        UISprite sprite = child.AddComponent<UISprite>();
        sprite.depth = depth + 1;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
        return sprite;
    }

    /// <summary>Destroys obj at the end of the frame; a GameObject leaves its parent at once, as in NGUI.</summary>
    public static void Destroy(Object obj)
    {
        if (obj == null)
            return;
        GameObject go = obj as GameObject;
        if (go != null)
            go.transform.parent = null;
        Object.Destroy(obj);
    }
}

/// <summary>Time that runs while the game is paused (Time.timeScale 0).</summary>
public static class RealTime
{
    /// <summary>The unscaled length of the last frame (Time.unscaledDeltaTime: 1 / Application.targetFrameRate here).</summary>
    public static float deltaTime
    {
        get { return Time.unscaledDeltaTime; }
    }
}

/// <summary>NGUI 3's text helpers.</summary>
public static class NGUIText
{
    /// <summary>text without NGUI's markup: [rrggbb], [rrggbbaa], [-], [b] [i] [u] [s] [sub] [sup] [c] with their
    /// closing tags, [url=...] and [/url].</summary>
    public static string StripSymbols(string text)
    {
        if (text == null)
            return null;
        StringBuilder sb = new StringBuilder(text.Length);
        int i = 0;
        while (i < text.Length)
        {
            if (text[i] == '[')
            {
                int end = text.IndexOf(']', i + 1);
                if (end > i && IsSymbol(text.Substring(i + 1, end - i - 1)))
                {
                    i = end + 1;
                    continue;
                }
            }
            sb.Append(text[i]);
            ++i;
        }
        return sb.ToString();
    }

    static bool IsSymbol(string s)
    {
        switch (s)
        {
            case "-":
            case "b": case "/b":
            case "i": case "/i":
            case "u": case "/u":
            case "s": case "/s":
            case "c": case "/c":
            case "sub": case "/sub":
            case "sup": case "/sup":
            case "/url":
                return true;
        }
        if (s.StartsWith("url="))
            return true;
        if (s.Length != 6 && s.Length != 8)
            return false;
        foreach (char ch in s)
            if (!System.Uri.IsHexDigit(ch))
                return false;
        return true;
    }
}
