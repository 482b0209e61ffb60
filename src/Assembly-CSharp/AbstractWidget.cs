/*
 * Base behaviour for UI widgets. On Start it caches its GameObject and Transform, then calls
 * AdaptView once to multiply its position, anchor offset, drawer offsets and scales by the
 * Constant ratios. Companion components (SwitchWidget, SwitchScaleWidget, UIButtonScale,
 * TweenScale, DrawerAnimationWidget) have their stored values rescaled in the same pass, so they
 * stay consistent with the adapted transform. It also toggles visibility, stores a click delegate
 * that Disabled detaches and Enabled reattaches, sets alpha on child widgets, and raises child
 * widget depths for a guide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class AbstractWidget : MonoBehaviour
{
    /// <summary>
    /// The stored delegate is what lets Enabled restore the handler after Disabled has set onClick
    /// to null.
    /// </summary>
    private UIEventListener.VoidDelegate delClick;
    /// <summary>
    /// needStretch takes precedence over needScale. needScaleByWidth is only read inside the
    /// needScale branch.
    /// </summary>
    public bool needScale = false;
    public bool needStretch = false;
    public bool needScaleByWidth = false;

    [HideInInspector]
    public GameObject cachedGameObject;
    [HideInInspector]
    public Transform cachedTransform;
    private bool isEnable = true;
    /// <summary>
    /// Gates only the position, anchor and drawer-offset part of AdaptView. The scale part is gated
    /// by needStretch and needScale.
    /// </summary>
    public bool needAdapt = true;

    /// <summary>
    /// Start this instance.
    /// </summary>
    public virtual void Start()
    {
        cachedGameObject = gameObject;
        cachedTransform = transform;
        // AdaptView multiplies the current values. Calling it again compounds the scaling.
        AdaptView();
    }
    /// <summary>
    /// Adapts the view. 
    /// </summary>
    public void AdaptView()
    {
        // 16:9  1.7777  960 540 60
        // 3:2   1.5     960 600 55.08
        // 4:3   1.3333  960 720 46.24
        if (needAdapt)
        {
            // Without a SwitchWidget whose isPosFix is set, the local position is scaled per axis.
            // For example, (100, 50, 0) with ratioWidth 1.2 and ratioHeight 0.9 becomes (120, 45,
            // 0).
            SwitchWidget switchWidget = gameObject.GetComponent<SwitchWidget>();
            if (null == switchWidget || !switchWidget.isPosFix)
            {
                Vector3 pos = transform.localPosition;
                transform.localPosition = Vector3.Scale(pos, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
            }
            else if (switchWidget.isPosFix)
            {
                // With isPosFix set, the position is set to posOut unscaled, and only posFix is
                // scaled.
                transform.localPosition = switchWidget.posOut;
                Vector3 posIn = switchWidget.posFix;
                switchWidget.posFix = Vector3.Scale(posIn, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
            }
            UIAnchor temAnchor = GetComponent<UIAnchor>();
            if (null != temAnchor)
            {
                // The anchor offset is scaled uniformly by ratioChanged. Width and height ratios
                // are not used here.
                temAnchor.pixelOffset = Vector2.Scale(temAnchor.pixelOffset, new Vector2(Constant.ratioChanged, Constant.ratioChanged));
            }
            DrawerAnimationWidget drawerAnimationWidget = GetComponent<DrawerAnimationWidget>();
            if (null != drawerAnimationWidget)
            {
                drawerAnimationWidget.positionOffSetIn = Vector2.Scale(drawerAnimationWidget.positionOffSetIn, new Vector2(Constant.ratioChanged, Constant.ratioChanged));
                drawerAnimationWidget.positionOffSetOut = Vector2.Scale(drawerAnimationWidget.positionOffSetOut, new Vector2(Constant.ratioChanged, Constant.ratioChanged));
                // In() runs only after both offsets have been scaled.
                if (drawerAnimationWidget.playOnStart)
                {
                    drawerAnimationWidget.In();
                }
            }

        }
        if (needStretch)
        {
            // Stretching is non-uniform, using the width ratio on x and the height ratio on y.
            transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
        }
        else if (needScale)
        {
            if (needScaleByWidth)
            {
                // The ratioChanged scaling below still applies on top of this width scaling when
                // no scaleAble SwitchScaleWidget is present.
                transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioWidth, Constant.ratioWidth, 1));
            }
            SwitchScaleWidget switchScaleWidget = gameObject.GetComponent<SwitchScaleWidget>();
            Vector3 scaleTemp = transform.localScale;
            // scaleTemp ends up holding either the adapted local scale or the scaled scaleIn. It
            // is handed to UIButtonScale below.
            if (null == switchScaleWidget || !switchScaleWidget.scaleAble) {
                transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
                scaleTemp = transform.localScale;
            }
            else {
                // With a scaleAble SwitchScaleWidget, the scale is replaced by scaleOut unscaled,
                // and scaleIn is scaled instead.
                transform.localScale = switchScaleWidget.scaleOut;

                Vector3 scaleInTemp = switchScaleWidget.scaleIn;
                switchScaleWidget.scaleIn = Vector3.Scale(scaleInTemp, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
                scaleTemp = switchScaleWidget.scaleIn;
            }

            UIButtonScale tempButtonScale = GetComponent<UIButtonScale>();
            if (tempButtonScale) {
                // The button's base scale and its hover scale are updated so that hover effects
                // act on the adapted size.
                tempButtonScale.MScale = scaleTemp;

                Vector3 hoverTemp = tempButtonScale.hover;
                tempButtonScale.hover = Vector3.Scale(hoverTemp, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
            }

            TweenScale temp2TweenScale = GetComponent<TweenScale>();
            if (null != temp2TweenScale) {
                Vector3 fromTemp = temp2TweenScale.from;
                // Both tween endpoints are scaled, so the tween runs between adapted sizes.
                temp2TweenScale.from = Vector3.Scale(fromTemp, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));

                Vector3 toTemp = temp2TweenScale.to;
                temp2TweenScale.to = Vector3.Scale(toTemp, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
            }

            DrawerAnimationWidget drawerAnimationWidget = GetComponentInChildren<DrawerAnimationWidget>();
            if (null != drawerAnimationWidget) {
                // The child drawer's scale is overwritten rather than multiplied.
                // GetComponentInChildren also checks this object itself.
                drawerAnimationWidget.gameObject.transform.localScale = new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1);
            }
        }
    }

    /// <summary>
    /// Sets the local position.
    /// </summary>
    /// <param name="pos">Position.</param>
    public void SetPos(Vector3 pos){
        transform.localPosition=pos;
    }


    /// <summary>
    /// Show this instance.
    /// </summary>
    public virtual void Show()
    {
        // Activation only changes when the state differs.
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Hide this instance.
    /// </summary>
    public virtual void Hide()
    {
        if (gameObject.activeSelf)
        {
            gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Remove this instance.
    /// </summary>
    public void Remove()
    {
        // Destroy is deferred until the end of the current frame.
        UnityEngine.Object.Destroy(this.gameObject);
    }
    private IEnumerator AsyncRemove() {
        yield return new WaitForEndOfFrame();
        UnityEngine.Object.Destroy(this.gameObject);
    }

    /// <summary>
    /// 对象离开摄像机视角
    /// </summary>
    public virtual void OutView()
    {
    }

    public virtual void InView()
    {
    }

    /// <summary>
    /// Sets the delegate.
    /// </summary>
    /// <param name="delClick">Del click.</param>
    public void SetDelegate(UIEventListener.VoidDelegate delClick)
    {
        this.delClick = delClick;
        // The delegate is both stored and attached immediately.
        UIEventListener.Get(gameObject).onClick = delClick;
    }

    /// <summary>
    /// Disabled this instance.
    /// </summary>
    public virtual void Disabled()
    {
        UIEventListener.Get(gameObject).onClick = null;
        // Only the listener is cleared. The stored delegate is kept for Enabled.
        isEnable = false;
    }

    /// <summary>
    /// Enabled this instance.
    /// </summary>
    public virtual void Enabled()
    {
        UIEventListener.Get(gameObject).onClick = delClick;
        isEnable = true;
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="AbstractWidget"/> is enable.
    /// </summary>
    /// <value><c>true</c> if enable; otherwise, <c>false</c>.</value>
    public bool IsEnable
    {
        get
        {
            return isEnable;
        }
        set
        {
            // The setter changes only the flag. It does not attach or detach onClick.
            isEnable = value;
        }
    }

    /// <summary>
    /// Sets the alpha.
    /// </summary>
    /// <param name="alpha">Alpha.</param>
    public void SetAlpha(float alpha)
    {
        // Covers this object and its active children that carry a UIWidget.
        UIWidget[] widgetArr = GetComponentsInChildren<UIWidget>();
        foreach (UIWidget widget in widgetArr)
        {
            widget.alpha = alpha;
        }
    }

    /// <summary>
    /// Shows the guide.
    /// </summary>
    /// <param name="objNameList">Object name list.</param>
    /// <param name="minDepth">Minimum depth.</param>
    /// <param name="direction">Direction.</param>
    /// <param name="delGuide">Del guide.</param>
    public void ShowGuide(List<string> objNameList, int minDepth, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
    {
        // Forwards with a null offset array.
        ShowGuide(objNameList, minDepth, direction, tipId, delGuide, null);
    }

    /// <summary>
    /// Shows the guide.
    /// </summary>
    /// <param name="objNameList">Object name list.</param>
    /// <param name="minDepth">Minimum depth.</param>
    /// <param name="direction">Direction.</param>
    /// <param name="delGuide">Del guide.</param>
    public void ShowGuide(List<string> objNameList, int minDepth, int direction, int? tipId, UIEventListener.VoidDelegate delGuide, Vector3[] offset)
    {
        Vector3 oldPos = transform.localPosition;
        int maxDepth = 0;
        Vector3 guideScale = new Vector3(5, 5, 0);
        UIWidget maxWidget = null;
        UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget widget in widgets)
        {
            // A null name list selects every widget. The added depth is permanent; for example,
            // depth 3 with minDepth 100 becomes 103.
            if (objNameList == null || objNameList.Contains(widget.name))
            {
                widget.depth += minDepth;
                // Tracks the widget with the highest depth after the shift. Only widgets above 0
                // can be picked.
                if (widget.depth > maxDepth)
                {
                    maxDepth = widget.depth;
                    maxWidget = widget;
                }
            }
        }
        if (null != gameObject.GetComponent<BoxCollider>()) {
            guideScale = gameObject.GetComponent<BoxCollider>().size;
            // When a BoxCollider is present, the guide size is its size enlarged by 20 percent.
            // Otherwise the size stays at (5, 5, 0).
            guideScale = Vector3.Scale(guideScale, new Vector3(1.2f, 1.2f, 1.2f));
        }
    }
    
    public void HideGuideHint() {
    }
    

    public void HideGuide(List<string> objNameList, int minDepth)
    {
    }

    public UIEventListener.VoidDelegate DelClick {
        get {
            return delClick;
        }
    }
}
