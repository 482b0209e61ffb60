using System;
using UnityEngine;

public class NewAboutView : AbstractView
{
	public UIEventListener.VoidDelegate delBack;

	public UIEventListener.VoidDelegate delOpenURL;

	public UIEventListener.VoidDelegate delCopyQQ;

	public UIEventListener.VoidDelegate delCopyQQGroup;

	public UIEventListener.VoidDelegate delCallPhone;

	public UIEventListener.VoidDelegate delSetting;

	public UIEventListener.VoidDelegate delHelp;

	public UILabel labelTitle;

	public UILabel labelGameName;

	public UILabel labelGameType;

	public UILabel labelOneMore;

	public UILabel labelVer;

	public LabelButtonWidget btnCallPhone;

	public LabelButtonWidget btnCopyQQ;

	public LabelButtonWidget btnCopyQQGroup;

	public UILabel labelAnoncementTitle;

	public UILabel labelAnoncement;

	public LabelButtonWidget btnSetting;

	public UILabel labelSetting;

	public LabelButtonWidget btnHelp;

	public UILabel labelHelp;

	public LabelButtonWidget btnAbout;

	public UILabel labelAbout;

	public UITexture mask;

	public ImageButtonWidget btnBack;

	public GameObject panTop;

	public GameObject panCopyRight;

	public GameObject panInfo;

	/// <summary>
	/// SetDelegate receives the delegate values current at this moment, so delCallPhone, delCopyQQ,
	/// delCopyQQGroup, delSetting and delHelp must be assigned before this component wakes; later
	/// assignments do not reach the buttons.
	/// </summary>
	private void Awake()
	{
		Debug.Log("!! NewAboutView Awake =======");
		btnCallPhone.SetDelegate(delCallPhone);
		btnCopyQQ.SetDelegate(delCopyQQ);
		btnCopyQQGroup.SetDelegate(delCopyQQGroup);
		btnSetting.SetDelegate(delSetting);
		btnHelp.SetDelegate(delHelp);

		labelTitle.text = i18n.GetString(246);
		labelGameName.text = i18n.GetString(247);
		labelGameType.text = i18n.GetString(248);
		labelOneMore.text = i18n.GetString(248) + i18n.GetString(250);
		labelVer.text = i18n.GetString(249) + PlatformUtil.GetVersionName();
		btnCallPhone.SetLabel(i18n.GetString(255));
		btnCopyQQ.SetLabel(i18n.GetString(256));
		btnCopyQQGroup.SetLabel(i18n.GetString(258));
		labelSetting.text = i18n.GetString(263);
		labelHelp.text = i18n.GetString(358);
		labelAbout.text = i18n.GetString(246);
		labelAnoncementTitle.text = i18n.GetString(251);
		// The channel id picks which localised string fills the announcement format.
		if (PlatformUtil.GetChannelId().Equals("CT_10000000"))
		{
			labelAnoncement.text = string.Format(i18n.GetString(252), i18n.GetString(254));
		}
		else
		{
			labelAnoncement.text = string.Format(i18n.GetString(252), i18n.GetString(253));
		}

		labelAnoncement.text = "All rights reserved";
		panTop.gameObject.SetActive(value: false);
		panInfo.gameObject.SetActive(value: false);
		panCopyRight.transform.localPosition += new Vector3(0f, 200f, 0f);
		btnAbout.gameObject.SetActive(value: false);
	}

	/// <summary>
	/// delBack is wired here rather than in Awake, so it can still be assigned after instantiation,
	/// up to the first frame.
	/// </summary>
	private void Start()
	{
		btnBack.SetDelegate(delBack);
		if (i18n.CurrentLanguage != 0)
		{
			btnCallPhone.gameObject.SetActive(value: false);
			btnCopyQQ.gameObject.SetActive(value: false);
			btnCopyQQGroup.gameObject.SetActive(value: false);
			panTop.transform.localPosition += new Vector3(0f, -50f, 0f);
			panCopyRight.transform.localPosition += new Vector3(0f, -150f, 0f);
		}
	}
}
