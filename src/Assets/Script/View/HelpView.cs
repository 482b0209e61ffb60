/*
 * Help view: in Start it passes the delegates its controller set to the close, setting and about
 * buttons, fills in the localized labels, joins every help question and answer into one hint text,
 * and hides the about button.
 */
using UnityEngine;

public class HelpView : AbstractView {

	public GameObject itemGrid;
	public UILabel labelTitle;
	public UILabel labelHint;
	public ImageButtonWidget btnClose;
	public LabelButtonWidget btnSetting;
	public UILabel labelSetting;
	public LabelButtonWidget btnHelp;
	public UILabel labelHelp;
	public LabelButtonWidget btnAbout;
	public UILabel labelAbout;
	public UIEventListener.VoidDelegate delBack;
	public UIEventListener.VoidDelegate delSetting;
	public UIEventListener.VoidDelegate delAbout;

	void Awake() {
	}

	void Start () {
		Debug.Log ("!! HelpView Start ============");
		// These delegates are read in Start, so the controller has to assign them earlier, as
		// HelpController does in Awake.
		this.btnClose.SetDelegate (this.delBack);
		this.btnSetting.SetDelegate (this.delSetting);
		this.btnAbout.SetDelegate(this.delAbout);
		this.labelTitle.text = i18n.GetString (358);
		this.labelHint.text = string.Empty;
		this.labelSetting.text = i18n.GetString (263);
		this.labelHelp.text = i18n.GetString (358);
		this.labelAbout.text = i18n.GetString (246);
		// Each entry adds its question line and then its answer line, each ending in a newline.
		// Ten entries give twenty lines, and the text ends with a newline.
		for (int i = 0; i < HelpInfoData.datas.Length; i++) {
			this.labelHint.text += i18n.GetString (HelpInfoData.datas [i].TxtQuestionId) + "\n" + i18n.GetString (HelpInfoData.datas [i].TxtAnswerId) + "\n";
		}
		this.btnAbout.gameObject.SetActive (false);
	}
}
