/*
 * Base for square NGUI buttons with a background sprite and a foreground sprite. Disabling and
 * enabling turn the UIButton and UIButtonScale components off and on and optionally tint the
 * background. Subclasses override these methods and AdjustDepth, calling the base first and then
 * adjusting their own parts.
 */
using UnityEngine;
/// <summary>
/// Button背景是1*1的方形
/// </summary>
public class ImageButtonWidget : AbstractWidget {
    #region ui
    public UISprite imgBG;
    public UISprite imgFG;
    #endregion
	
    // Use this for initialization
    void Awake () {
        AdaptView();
    }

    public override void Start() {
   
    }

    public void SetBGColor(Color c) {
        // Setting the default and disabled colours to c and switching the UIButton off keeps
        // NGUI's button colour handling from replacing c.
        imgBG.color = c;
        GetComponent<UIButton>().defaultColor = c;
        GetComponent<UIButton>().disabledColor = c;
        GetComponent<UIButton>().enabled = false;
    }

    public void SetBGImg(string img) {
        imgBG.spriteName = img;
    }

    public void SetFGImg(string img) {
        imgFG.spriteName = img;
    }

    public GameObject GetObjBG() {
        return imgBG.gameObject;
    }

    public override void Disabled() {
        Disabled(true);
    }

    /// <summary>
    /// With changeColor the background turns mid-grey (about 128 of 255 per channel). Without it,
    /// the sprite and both button colours are reset to white, so the button looks normal but does
    /// not respond.
    /// </summary>
    public virtual void Disabled(bool changeColor) {
        base.Disabled();
        if (changeColor) {
            imgBG.color = new Color(0.5019608f, 0.5019608f, 0.5019608f);
        } else {
            imgBG.color = new Color(1f, 1f, 1f);
            GetComponent<UIButton>().defaultColor = new Color(1f, 1f, 1f);
            GetComponent<UIButton>().disabledColor = new Color(1f, 1f, 1f);
        }
        GetComponent<UIButton>().enabled = false;
        GetComponent<UIButtonScale>().enabled = false;
    }

    public override void Enabled() {
        Enabled(true);
    }

    /// <summary>
    /// Enabling with changeColor only resets the background to white; a colour set through
    /// SetBGColor is not restored.
    /// </summary>
    public virtual void Enabled(bool changeColor) {
        base.Enabled();
        if (changeColor) {
            imgBG.color = new Color(1f, 1f, 1f);
        }
        GetComponent<UIButton>().enabled = true;
        GetComponent<UIButtonScale>().enabled = true;
    }

    /// <summary>
    /// Adds minDepth to both sprites' depths rather than setting them, so depths 1 and 2 with
    /// minDepth 10 become 11 and 12; calling it twice adds the offset twice.
    /// </summary>
    public virtual void AdjustDepth(int minDepth) {
        imgBG.depth += minDepth;
        imgFG.depth += minDepth;
    }
}
