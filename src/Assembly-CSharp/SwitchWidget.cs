using UnityEngine;

/// <summary>
/// 位置切换: 固定位置的控件移入时在 posFix, 移出时在 posOut; Pos 把控件移到新的位置
/// </summary>
public class SwitchWidget : MonoBehaviour {
    public bool isPosFix = false;
    public Vector3 posFix;
    public Vector3 posOut;
    public Vector3 PosOffset;
    [HideInInspector]
    public bool IsReady = false;

    /// <summary>
    /// The in-position is always posFix; Pos reads and writes localPosition, which is relative to
    /// the parent.
    /// </summary>
    public Vector3 PosIn {
        get { return posFix; }
    }

    public Vector3 Pos {
        get { return transform.localPosition; }
        set { transform.localPosition = value; }
    }
}
