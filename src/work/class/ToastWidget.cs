/*
 * Shows a short message popup. Toast instantiates the ItemToast prefab under the given panel, or
 * under the object tagged PanelRoot if none is given, and sets the text through Init. It returns
 * the length of the AniItemToast animation so callers know how long the toast lasts.
 */
using System;
using UnityEngine;

public class ToastWidget : AbstractWidget {
	
	public UISprite background;
	public UILabel label;

	// Use this for initialization

	public override void Start () {
		base.Start ();
	}

	private void Init(string msg) {
		label.text = msg;
		string[] lines = System.Text.RegularExpressions.Regex.Split(msg, @"\n");
		// Each line after the first adds 20 to the background height, so a two-line message grows
		// it by 20.
		if ((lines.Length - 1) > 0) {
			background.height += 20 * (lines.Length - 1);
		}
	}
	
	public static float Toast(string msg) {
		return Toast ((GameObject)null, msg);
	}

	public static float Toast(GameObject parentPanel, string msg) {
		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemToast"));
		if (null == parentPanel) {
			// FindGameObjectWithTag returns null when no active object has the tag, and the next
			// line would then throw.
			parentPanel = GameObject.FindGameObjectWithTag("PanelRoot");
		}
		gameObject.transform.parent = parentPanel.transform;
		gameObject.transform.localPosition = parentPanel.transform.localPosition;
		gameObject.transform.localScale = parentPanel.transform.localScale;
		gameObject.transform.localEulerAngles = parentPanel.transform.localEulerAngles;
		gameObject.GetComponent<ToastWidget> ().Init (msg);
		return gameObject.GetComponent<ToastWidget> ().GetComponent<Animation>()["AniItemToast"].length;
	}
}
