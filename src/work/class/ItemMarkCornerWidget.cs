/*
 * Shows a number in a small badge whose background turns gray at zero or below and whose width
 * follows the label. Create places the prefab and raises its drawing depths through init.
 */
using UnityEngine;

/// <summary>
/// 一个标签显示
/// </summary>
public class ItemMarkCornerWidget : AbstractWidget {
	private const string IMG_BG_GRAY = "bg_amount_gray";
	private const string IMG_BG = "bg_amount";

	public UISprite background;
	public UILabel label;

	// Use this for initialization

	void Awake() {
		this.AdaptView ();
	}

	// Use this for initialization

	public override void Start () {
	}

	public ItemMarkCornerWidget init(int minDepth) {
		// Adds to the prefab's depths rather than replacing them, so calling init twice raises
		// them twice.
		background.depth += minDepth;
		label.depth += minDepth;
		return this;
	}

	public void SetValue(int val) {
		if (val <= 0) {
			background.spriteName = IMG_BG_GRAY;
		} else {
			background.spriteName = IMG_BG;
		}

		// The background grows or shrinks by the label's width change, measured just before and
		// just after the new text is set, so the badge keeps fitting its number.
		int width1 = label.width;
		label.text = val.ToString ();
		int width2 = label.width;
		background.width += (width2 - width1);
	}

	public static ItemMarkCornerWidget Create(GameObject parent, Vector3 pos, int minDepth) {
		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemMarkCorner"));
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = pos;
		gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
		gameObject.transform.localEulerAngles = new Vector3 (0f, 0f, 0f);
		return gameObject.GetComponent<ItemMarkCornerWidget>().init(minDepth);
	}

	
}
