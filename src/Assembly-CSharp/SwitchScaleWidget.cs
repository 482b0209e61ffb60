using UnityEngine;

/// <summary>
/// 缩放切换: 显示时为 scaleIn, 移出时缩到 scaleOut
/// </summary>
public class SwitchScaleWidget : MonoBehaviour {
    public bool scaleAble = true;
    public Vector3 scaleIn = Vector3.one;
    /// <summary>
    /// Zero x and y collapse the widget to nothing, while z stays at 1.
    /// </summary>
    public Vector3 scaleOut = new Vector3(0, 0, 1);

    public void Out() {
        transform.localScale = scaleOut;
    }
}
