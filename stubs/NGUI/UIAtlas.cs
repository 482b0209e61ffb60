// Part of the stand-in for NGUI: an atlas with no image; GetSprite gives a sprite record for any name.
using System.Collections.Generic;
using UnityEngine;

/// <summary>A sprite atlas. It holds no image here: GetSprite makes a blank record for a name it has not seen.</summary>
public class UIAtlas : MonoBehaviour
{
    /// <summary>One sprite of the atlas: its name and size in pixels.</summary>
    public class Sprite
    {
        public string name = "Unity Bug";
        public int width;
        public int height;
    }

    [SerializeField] Material material;
    Dictionary<string, Sprite> mSprites = new Dictionary<string, Sprite>();

    public Material spriteMaterial
    {
        get { return material; }
        set { material = value; }
    }

    public Texture texture
    {
        get { return material != null ? material.mainTexture : null; }
    }

    /// <summary>The named sprite (a blank record, made on first request); null for a null or empty name, as in NGUI.</summary>
    public Sprite GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name))
            return null;
        Sprite sp;
        if (!mSprites.TryGetValue(name, out sp))
        {
            // Width and height stay 0 here; NGUI's sprites have their atlas size.
            sp = new Sprite();
            sp.name = name;
            mSprites[name] = sp;
        }
        return sp;
    }
}
