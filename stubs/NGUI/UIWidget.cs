// Part of the stand-in for NGUI: widgets (UIWidget, UILabel, UISprite, UITexture) keep their state; nothing is drawn.
using UnityEngine;

/// <summary>Base of every NGUI widget: colour, alpha, depth, size and pivot are kept; nothing is drawn.
/// Concrete here (abstract in NGUI) so that a field of this type can be given a placeholder.</summary>
public class UIWidget : MonoBehaviour
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    [SerializeField] Color mColor = Color.white;
    [SerializeField] Pivot mPivot = Pivot.Center;
    [SerializeField] int mDepth;
    [SerializeField] int mWidth = 100;
    [SerializeField] int mHeight = 100;
    [SerializeField] protected Material mMat;
    [SerializeField] protected Texture mTex;
    UIDrawCall mDrawCall;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    /// <summary>The alpha of color.</summary>
    public float alpha
    {
        get { return mColor.a; }
        set { Color c = mColor; c.a = value; mColor = c; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public int width
    {
        get { return mWidth; }
        set { mWidth = value; }
    }

    public int height
    {
        get { return mHeight; }
        set { mHeight = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    public virtual Material material
    {
        get { return mMat; }
        set { mMat = value; }
    }

    public virtual Texture mainTexture
    {
        get { return mTex; }
        set { mTex = value; }
    }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }

    /// <summary>The draw call that renders this widget: always null here, as nothing is drawn.</summary>
    public UIDrawCall drawCall
    {
        get { return mDrawCall; }
    }
}

/// <summary>NGUI's draw call; none is ever made here.</summary>
public class UIDrawCall : MonoBehaviour
{
    [SerializeField] int mRenderQueue = 3000;

    public int renderQueue
    {
        get { return mRenderQueue; }
        set { mRenderQueue = value; }
    }
}

/// <summary>A text widget: keeps its text (never null, as in NGUI) and font size.</summary>
public class UILabel : UIWidget
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;

    public string text
    {
        get { return mText; }
        set { mText = value ?? ""; }
    }

    public int fontSize
    {
        get { return mFontSize; }
        set { mFontSize = value; }
    }
}

/// <summary>A sprite from an atlas: keeps its atlas, sprite name and fill amount.</summary>
public class UISprite : UIWidget
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";
    [SerializeField] float mFillAmount = 1f;

    public UIAtlas atlas
    {
        get { return mAtlas; }
        set { mAtlas = value; }
    }

    public string spriteName
    {
        get { return mSpriteName; }
        set { mSpriteName = value ?? ""; }
    }

    public float fillAmount
    {
        get { return mFillAmount; }
        set { mFillAmount = Mathf.Clamp01(value); }
    }

    public override Material material
    {
        get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
        set { }
    }

    public override Texture mainTexture
    {
        get { Material m = material; return m != null ? m.mainTexture : null; }
        set { }
    }
}

/// <summary>A widget showing a texture; it has a blank material of its own, as a scene's UITexture would.</summary>
public class UITexture : UIWidget
{
    public override Material material
    {
        get
        {
            if (mMat == null)
                mMat = new Material(Shader.Find("Unlit/Transparent Colored"));
            return mMat;
        }
        set { mMat = value; }
    }

    public override Texture mainTexture
    {
        get { return mTex != null ? mTex : (mMat != null ? mMat.mainTexture : null); }
        set { mTex = value; }
    }
}
