/*
 * Shrinks a top or bottom border sprite by the global screen ratio and moves it outward by half
 * the height it loses, so a centred sprite keeps its outer edge in place. For example, a height of
 * 100 with a ratio of 0.8 moves it 50 × 0.2 = 10 units and sets the height to 80. If a
 * SwitchWidget sits on the same object, the offset goes into its posFix instead of the transform,
 * and that widget is marked ready whether or not a background is set.
 */
using UnityEngine;

/// <summary>
/// 用于构建背景图片的Border在不同视线下显示的距离偏差
/// </summary>
public class BorderWidget : MonoBehaviour {
    public bool isTop = false;
	public bool isBottom = false;
	public bool isLeft = false;
	public bool isRight = false;

	public UISprite background;

	void Start() {
		SwitchWidget sw = gameObject.GetComponent<SwitchWidget>();
		if (background) {
			if (isTop) {
                if (null == sw) {
					// height / 2 is integer division, so an odd height such as 101 uses 50.
					transform.localPosition += new Vector3(0, background.height / 2 * (1 - Constant.ratioChanged));
                } else {
					sw.posFix += new Vector3(0, background.height / 2 * (1 - Constant.ratioChanged));
                }
                background.height = Mathf.RoundToInt(background.height * Constant.ratioChanged);
			} else if (isBottom) {
                if (null == sw) {
					transform.localPosition -= new Vector3(0, background.height / 2 * (1 - Constant.ratioChanged));
                } else {
					sw.posFix -= new Vector3(0, background.height / 2 * (1 - Constant.ratioChanged));
                }
                background.height = Mathf.RoundToInt(background.height * Constant.ratioChanged);
			}
		}
		// IsReady is set even when there is no background or neither edge flag is on.
		if (null != sw) {
			sw.IsReady = true;
		}
	}
}
