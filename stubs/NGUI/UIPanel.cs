// Part of the stand-in for NGUI: panels, draggable panels, centring on a child, anchors; positions only, nothing drawn.
using UnityEngine;

/// <summary>A panel: keeps alpha, depth and clip range.</summary>
public class UIPanel : MonoBehaviour
{
    [SerializeField] float mAlpha = 1f;
    [SerializeField] int mDepth;
    [SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 0f, 0f);

    public float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    /// <summary>Clip centre (x, y) and size (z, w), in the panel's local space.</summary>
    public Vector4 clipRange
    {
        get { return mClipRange; }
        set { mClipRange = value; }
    }

    public GameObject cachedGameObject
    {
        get { return gameObject; }
    }

    public Transform cachedTransform
    {
        get { return transform; }
    }
}

/// <summary>A panel whose contents the player drags (NGUI 2's name for UIScrollView). There is no dragging here;
/// MoveRelative moves it as NGUI does.</summary>
public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    /// <summary>Called when a drag ends (no drag happens here unless something calls it).</summary>
    public OnDragFinished onDragFinished;

    /// <summary>Moves the panel by relative and the clip range the other way, so the contents move on screen.</summary>
    public void MoveRelative(Vector3 relative)
    {
        Transform t = transform;
        t.localPosition = t.localPosition + relative;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector4 cr = panel.clipRange;
            cr.x -= relative.x;
            cr.y -= relative.y;
            panel.clipRange = cr;
        }
    }

    /// <summary>NGUI recomputes the contents' bounds and moves back to the start; with no drawn bounds here it leaves the panel where it is.</summary>
    public void ResetPosition()
    {
    }
}

/// <summary>Centres the draggable panel above on one of this object's children: closestObj (custom) if set, else the nearest.
/// It moves there at once (NGUI springs there over a few frames).</summary>
public class UICenterOnChild : MonoBehaviour
{
    Transform mClosest;

    /// <summary>The child to centre on (custom member of the game's NGUI); when null, the child nearest the panel's centre.</summary>
    public Transform closestObj
    {
        get { return mClosest; }
        set { mClosest = value; }
    }

    public void Recenter()
    {
        UIDraggablePanel drag = NGUITools.FindInParents<UIDraggablePanel>(gameObject);
        if (drag == null)
            return;
        UIPanel panel = drag.GetComponent<UIPanel>();
        if (panel == null)
            return;

        Transform dt = panel.cachedTransform;
        Vector4 clip = panel.clipRange;
        Vector3 center = dt.localPosition;
        center.x += clip.x;
        center.y += clip.y;
        if (dt.parent != null)
            center = dt.parent.TransformPoint(center);

        Transform closest = mClosest;
        if (closest == null)
        {
            float min = float.MaxValue;
            Transform trans = transform;
            for (int i = 0; i < trans.childCount; ++i)
            {
                Transform t = trans.GetChild(i);
                float dist = (t.position - center).magnitude;
                if (dist < min)
                {
                    min = dist;
                    closest = t;
                }
            }
        }
        if (closest == null)
            return;

        Vector3 offset = dt.InverseTransformPoint(closest.position) - dt.InverseTransformPoint(center);
        // Both x and y move in this stub; NGUI zeroes the offset on an axis that the draggable
        // panel's scale locks.
        drag.MoveRelative(new Vector3(-offset.x, -offset.y, 0f));
    }
}

/// <summary>Anchors a widget to a screen side; here it only keeps its pixel offset.</summary>
public class UIAnchor : MonoBehaviour
{
    public Vector2 pixelOffset = new Vector2(0f, 0f);
}
