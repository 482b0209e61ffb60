/*
 * Spawns particle-effect prefabs from Resources under a given UI parent, with no state kept
 * between calls. Each Show method instantiates one prefab, reparents it and sets its local
 * position to the origin, a fixed offset, a reference object's x and y, or a widget's position. It
 * mostly resets rotation and scale, then binds the SZUIRenderQueueToWidget components it finds to
 * the passed widget. Where an adaptParent is taken, it also points each ParticleWidget at it.
 * Methods that return the effect let the caller move or destroy it later; the void ones give no
 * handle back.
 */
using UnityEngine;
 
public class ParticleConstant : MonoBehaviour
{
    /// <summary>
    /// Each path goes to Resources.Load, so it names a prefab under a Resources folder without
    /// extension; a wrong path makes Load return null and the Instantiate call fail.
    /// </summary>
    public const string RES_EFFECT_WIN = "Prefab/Particle/EffectWin";
	public const string RES_EFFECT_BOX = "Prefab/Particle/EffectBox";
	public const string RES_EFFECT_OPEN_BOX = "Prefab/Particle/EffectOpenBox";
	public const string RES_EFFECT_PROP_BG_01 = "Prefab/Particle/EffectProp01";
	public const string RES_EFFECT_PROP_BG_02 = "Prefab/Particle/EffectProp02";
	public const string RES_EFFECT_PROP_BG_03 = "Prefab/Particle/EffectProp03";
	public const string RES_EFFECT_BTN_SCAN = "Prefab/Particle/EffectBtnScan";
    public const string RES_EFFECT_HALO_NEW = "Prefab/Particle/EffectHaloNew";
    public const string RES_EFFECT_UPGRADE_ASSISTANT = "Prefab/Particle/EffectUpgradeAssistant";
	public const string RES_EFFECT_FOCUS = "Prefab/Particle/EffectFocus";
    public const string RES_EFFECT_LINE = "Prefab/Particle/EffectLine";
    public const string RES_EFFECT_UPGRADE_PERFORMANCE01 = "Prefab/Particle/EffectUpgradePerformance01";
    public const string RES_EFFECT_UPGRADE_PERFORMANCE02 = "Prefab/Particle/EffectUpgradePerformance02";
    public const string RES_EFFECT_ITEM_LIGHT = "Prefab/Particle/EffectItemLight";
    public const string RES_EFFECT_ITEM_LIGHT_MOVE = "Prefab/Particle/EffectItemLightMove";
    public const string RES_EFFECT_ITEM_LIGHT_BIG = "Prefab/Particle/EffectItemLightBig";
    public const string RES_EFFECT_ITEM_LIGHT_MIDDLE = "Prefab/Particle/EffectItemLightMIDDLE";

    //怪物获得光效
    public static float[] ShowEffectWin(GameObject parent, GameObject objRef)
    {
        // Assigning transform.parent keeps the world pose, so the three lines after it are what
        // actually put the effect at the parent's origin with no rotation and unit scale.
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_WIN));
		effect.transform.parent = parent.transform;
		effect.transform.localPosition = new Vector3(0f, 0f, 0f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);

        // The five values are a fixed list created anew on each call, not read from the effect, so
        // callers get the same numbers whatever they pass in.
        float[] arr = new float[5] { 1f, 1.5f, 1.8f, 2.3f, 3f };

        return arr;
    }

    //开启一个宝箱特效（开箱子界面）
    public static GameObject ShowEffectBox(GameObject parent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_BOX));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = new Vector3(0f, 0f, -1f);
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        // GetComponentsInChildren covers the root and its active children, so every such component
        // in the prefab is bound to the given widget; a prefab with none leaves the loop empty.
        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        return effect;
    }

    /// <summary>
    /// This does the same setup as ShowEffectBox but returns nothing, so the caller cannot reach
    /// the instance afterwards.
    /// </summary>
    public static void ShowEffectOpenBox(GameObject parent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_OPEN_BOX));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = new Vector3(0f, 0f, -1f);
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }
    }

    public static GameObject ShowEffectPropBG01(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_PROP_BG_01));
        effect.transform.parent = parent.transform;
		// objRef's local x and y are copied with z forced to -1, which lines the effect up with
		// objRef only when objRef sits in the same local space as parent.
		effect.transform.localPosition = new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
	
		SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		
		foreach(SZUIRenderQueueToWidget ch in childrends)
		{
			ch.widget = widget;
		}

        // Each ParticleWidget found is pointed at adaptParent; a null adaptParent is assigned as
        // it is.
        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

		return effect;
	}
	
	public static void ShowEffectPropBG02(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_PROP_BG_02));
        effect.transform.parent = parent.transform;
		effect.transform.localPosition = new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
		// Only the root is searched here, so the prefab must carry both SZUIRenderQueueToWidget
		// and ParticleWidget on its root object; components on children are not bound.
		effect.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
		effect.GetComponent<ParticleWidget>().parent = adaptParent;
	}
	
	public static void ShowEffectPropBG03(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_PROP_BG_03));
        effect.transform.parent = parent.transform;
		effect.transform.localPosition = new Vector3(objRef.transform.localPosition.x,objRef.transform.localPosition.y,-1f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
		
		// As in ShowEffectPropBG02, both components are taken from the root only.
		effect.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
		effect.GetComponent<ParticleWidget>().parent = adaptParent;
	}
	
	public static void ShowEffectBtnScan(GameObject parent, GameObject objRef, UIWidget widget, float startSize,float startSpeed, float startLifetime, Vector3 offset)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_BTN_SCAN));
        effect.transform.parent = parent.transform;
		// The position is a fixed offset of -115 on x in the parent's space, and the local
		// rotation is not reset here, so it stays whatever the reparenting leaves.
		effect.transform.localPosition = new Vector3(-115f,0f,-1f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
		
		SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();
		
		foreach(SZUIRenderQueueToWidget ch in childrends)
		{
			ch.widget = widget;
		}
	}

    public static void ShowEffectHaloNew(GameObject parent, Transform adaptParent, GameObject objRef, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_HALO_NEW));
        effect.transform.parent = parent.transform;
        
        // A null objRef places the halo at the parent's origin; otherwise objRef's local x and y
        // are copied, with z at -1.
        if (null == objRef)
            effect.transform.localPosition = new Vector3(0f, 0f, -1f);
        else
            effect.transform.localPosition = new Vector3(objRef.transform.localPosition.x, objRef.transform.localPosition.y, -1f);

        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        effect.GetComponent<SZUIRenderQueueToWidget>().widget = widget;
        effect.GetComponent<ParticleWidget>().parent = adaptParent;
    }
	 //技能升级特效
    public static GameObject ShowEffectUpgradeAssistant(GameObject parent, Transform adaptParent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_ASSISTANT));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = new Vector3(0f, 0f, -1f);
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        // Binding here covers the root and children, unlike ShowEffectHaloNew, so the prefab may
        // spread these components over its hierarchy.
        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

        return effect;
    }
	
	
	//消灭所有怪物特效
    public static GameObject ShowEffectUpgradePerformance01(GameObject parent, Transform adaptParent, UIWidget widget)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE01));
        effect.transform.parent = parent.transform;
		// The effect is placed at a fixed (320, 20, 0) in the parent's space rather than relative
		// to any reference object.
		effect.transform.localPosition = new Vector3(320f, 20f, 0f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
	
		SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

		foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

        return effect;

    }

    //怪物升级的五角星特效
    public static GameObject ShowEffectUpgradePerformance02(GameObject parent, Transform adaptParent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_UPGRADE_PERFORMANCE02));
        effect.transform.parent = parent.transform;
        // The effect is centred on the parent with z at 0, while several other methods here use
        // -1.
        effect.transform.localPosition = new Vector3(0f, 0f, 0f);
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);

		SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

		foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

        return effect;

    }
	
	//focus
    public static GameObject ShowEffectFocus(GameObject parent, Transform adaptParent, UIWidget widget, Vector3? pos)
	{
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_FOCUS));
        effect.transform.parent = parent.transform;
		// A null pos places the effect at the parent's origin; a given pos is used as the full
		// local position, z included.
		effect.transform.localPosition = pos == null ? new Vector3(0f, 0f, 0f) : (Vector3)pos;
		effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		effect.transform.localScale = new Vector3(1f, 1f, 1f);
	
		SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

		foreach(SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

        return effect;
    }
    //路线特效
    public static GameObject ShowEffectLine(GameObject parent, Transform adaptParent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_LINE));
        // Parenting and placement go through ResetEffectLine, which is public and takes an
        // existing effect, so the same adjustment can be applied again later without
        // instantiating.
        ResetEffectLine(parent, effect);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

		foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        ParticleWidget[] pwidget = effect.GetComponentsInChildren<ParticleWidget>();
        foreach (ParticleWidget p in pwidget)
        {
            p.parent = adaptParent;
        }

        // Legacy ParticleEmitter components found in the hierarchy get emit set to true, which
        // starts them emitting particles.
        ParticleEmitter[] pes = effect.GetComponentsInChildren<ParticleEmitter>();
        foreach (ParticleEmitter p in pes)
        {
            p.emit = true;
        }

        return effect;
    }

    public static void ResetEffectLine(GameObject parent, GameObject effect)
    {
        // GetComponentInChildren checks the effect itself first, so while the effect is active t
        // is its own Transform; t is read only after the reparenting on the next line.
        Transform t = effect.GetComponentInChildren<Transform>();
        effect.transform.parent = parent.transform; 
        if (t != null)
        {
            // When Constant.ratioWidth exceeds 0.9, x becomes t's local x times (1 - ratioWidth):
            // x 200 with a ratio of 0.95 gives 10, and a ratio of 1.2 gives -40. At 0.9 or below,
            // x is 0; y and z are always 0.
            effect.transform.localPosition = new Vector3(Constant.ratioWidth > 0.9f ? t.localPosition.x * (1 - Constant.ratioWidth) : 0f, 0f, 0f);
        }
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

    }

    //道具区域特效
    public static GameObject ShowEffectItemLight(GameObject parent, UIWidget widget)
    {
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_ITEM_LIGHT));
        effect.transform.parent = parent.transform;
        // The widget's local position is copied into the parent's space, so the effect sits on the
        // widget only when the widget's own parent shares that space.
        effect.transform.localPosition = widget.transform.localPosition;
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        return effect;
    }

    public static GameObject ShowEffectItemLightMove(GameObject parent, UIWidget widget)
    {
        // Placement and binding match ShowEffectItemLight; only the loaded prefab differs.
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_ITEM_LIGHT_MOVE));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = widget.transform.localPosition;
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        return effect;
    }

    public static GameObject ShowEffectItemLightMiddle(GameObject parent, UIWidget widget)
    {
        // This matches ShowEffectItemLight apart from the prefab; the returned instance is the
        // caller's to move or destroy.
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_ITEM_LIGHT_MIDDLE));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = widget.transform.localPosition;
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        return effect;
    }

    public static GameObject ShowEffectItemLightBig(GameObject parent, UIWidget widget)
    {
        // This is the same again with the large prefab, placed at the widget's local position and
        // bound to the widget.
        GameObject effect = (GameObject)GameObject.Instantiate(Resources.Load(RES_EFFECT_ITEM_LIGHT_BIG));
        effect.transform.parent = parent.transform;
        effect.transform.localPosition = widget.transform.localPosition;
        effect.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        effect.transform.localScale = new Vector3(1f, 1f, 1f);

        SZUIRenderQueueToWidget[] childrends = effect.GetComponentsInChildren<SZUIRenderQueueToWidget>();

        foreach (SZUIRenderQueueToWidget ch in childrends)
        {
            ch.widget = widget;
        }

        return effect;
    }

}
