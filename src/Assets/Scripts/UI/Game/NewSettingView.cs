/*
 * Builds the settings panel with on/off pairs for sound, music, control, view and payment method,
 * plus help and about buttons. Start binds the controller's callbacks and fills labels from i18n.
 * It then calls Init, which reads GameSettings into one flag per pair and shows the matching
 * widget. Next it picks the payment label from the current third-party channel. The two widgets of
 * each pair share a handler that flips the flag, swaps the widgets and writes the setting back.
 * Start ends by hiding the about button and calling mediaLoadBanner through the Android Java
 * bridge.
 */
using System.Text;
using UnityEngine;

public class NewSettingView : AbstractView
{
	public ImageButtonWidget btnClose;	
	public LabelButtonWidget btnConfirm;	
	
    public UILabel labelSound;
	public LabelButtonWidget widgetSoundOn;
	public UILabel labelSoundOff;
	public LabelButtonWidget widgetSoundOff;
	public UILabel labelSoundOn;
    public UILabel labelMusic;
	public LabelButtonWidget widgetMusicOn;
	public UILabel labelMusicOff;
	public LabelButtonWidget widgetMusicOff;
	public UILabel labelMusicOn;
    public UILabel labelGravity;
	public LabelButtonWidget widgetGravityOn;
	public UILabel labelGravityOff;
	public LabelButtonWidget widgetGravityOff;
	public UILabel labelGravityOn;
    public UILabel labelSight;
	public LabelButtonWidget widgetFirstSightOn;
	public UILabel labelFirstSightOff;
	public LabelButtonWidget widgetFirstSightOff;
	public UILabel labelFirstSightOn;
	public UILabel labelPayway;
	public LabelButtonWidget widgetAlipayOn;
	public UILabel labelAlipayOff;
	public LabelButtonWidget widgetAlipayOff;
	public UILabel labelAlipayOn;
    public UILabel labelTitle;

    public SwitchScaleWidget panel;

	public LabelButtonWidget btnSetting;
	public UILabel labelSetting;
	public LabelButtonWidget btnHelp;
	public UILabel labelHelp;
	public LabelButtonWidget btnAbout;
	public UILabel labelAbout;

    public UIEventListener.VoidDelegate delClose;
    public UIEventListener.VoidDelegate delAbout;
	public UIEventListener.VoidDelegate delHelp;

    private GameObject soundBackground;
    public GameObject widgetControll;
    public GameObject widgetSight;
    public GameObject widgetMusic;
    public GameObject widgetSound;
    public GameObject widgetPayway;

    private bool bMusicOn = true;
    private bool bSoundOn = true;
    private bool bGravityOn = true;
    private bool bFirstSightOn = true;
    private bool bAlipayOn = true;

	// Use this for initialization
	void Start()
	{
        Debug.Log("!! NewSettingView Start ==========");
		// The tagged background-audio object may be missing; MusicChange checks for null before
		// touching it.
		soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
        
		// The close and confirm buttons both run delClose. NewSettingController assigns it in
		// Awake, which runs before this Start.
		btnClose.SetDelegate(delClose);
		btnConfirm.SetDelegate(delClose);
		btnAbout.SetDelegate(delAbout);
		btnHelp.SetDelegate(delHelp);
		widgetMusicOn.SetDelegate(MusicChange);
    	widgetMusicOff.SetDelegate(MusicChange);
    	widgetSoundOn.SetDelegate(SoundChange);
    	widgetSoundOff.SetDelegate(SoundChange);
        widgetGravityOn.SetDelegate(ControlChange);
    	widgetGravityOff.SetDelegate(ControlChange);
        widgetFirstSightOn.SetDelegate(SightChange);
    	widgetFirstSightOff.SetDelegate(SightChange);
		widgetAlipayOn.SetDelegate(PaywayChange);
    	widgetAlipayOff.SetDelegate(PaywayChange);
		
		labelTitle.text = i18n.GetString(263);
        labelSound.text = i18n.GetString(267);
		labelMusic.text = i18n.GetString(266);
		labelSight.text = i18n.GetString(265);
		labelGravity.text = i18n.GetString(264);
		labelPayway.text = i18n.GetString(274);

		labelSetting.text = i18n.GetString(263);
		labelHelp.text = i18n.GetString(358);
        labelAbout.text = i18n.GetString(246);
		
		widgetSoundOn.SetLabel(i18n.GetString(272));
		widgetSoundOff.SetLabel(i18n.GetString(273));
		labelSoundOn.text = i18n.GetString(272);
		labelSoundOff.text = i18n.GetString(273);

		widgetMusicOn.SetLabel(i18n.GetString(272));
		widgetMusicOff.SetLabel(i18n.GetString(273));
		labelMusicOn.text = i18n.GetString(272);
		labelMusicOff.text = i18n.GetString(273);


		widgetGravityOn.SetLabel(i18n.GetString(268));
		widgetGravityOff.SetLabel(i18n.GetString(269));
        labelGravityOn.text = i18n.GetString(268);
		labelGravityOff.text = i18n.GetString(269);

		widgetFirstSightOn.SetLabel(i18n.GetString(270));
		widgetFirstSightOff.SetLabel(i18n.GetString(271));
		labelFirstSightOn.text = i18n.GetString(270);
		labelFirstSightOff.text = i18n.GetString(271);
		
		
		Init();
		string payway;
		// Four known channel ids get their own label. NEWSTAR's string is used as a format with
		// 8.7 passed in. Any other id leaves the label empty.
		switch( Payment.current3rdPayID )
		{
			case (int)Payment.Channel.DADIANKA:
				payway = i18n.GetString(280);
				break;
			case (int)Payment.Channel.MM:
				payway = i18n.GetString(279);
				break;
			case (int)Payment.Channel.NEWSTAR:
				payway = string.Format(i18n.GetString(275), 8.7f);
				break;
			case (int)Payment.Channel.QIANGZUAN:
				payway = i18n.GetString(281);
				break;
			default:
				payway = string.Empty;
				break;
		}
		widgetAlipayOn.SetLabel(payway);
		// The off side shows string 276 whatever the channel.
		widgetAlipayOff.SetLabel(i18n.GetString(276));
		labelAlipayOn.text = payway;
		labelAlipayOff.text = i18n.GetString(276);
		
        // The about button is hidden here even though its delegate was bound above.
        btnAbout.gameObject.SetActive(false);

        // AndroidJavaClass works only in an Android player, where this calls the static
        // mediaLoadBanner with false.
        AndroidJavaObject javaObj = new AndroidJavaClass("org.roid.sharp.ILBridge");
        javaObj.CallStatic("mediaLoadBanner", false);
	}

    void Init()
    {
        Debug.Log("!! NewSettingView Init ==========");
        int soundSwitch = GameSettings.SoundSwitch;
		
        // For sound and music, any positive value counts as on.
        if (soundSwitch > 0)
        {
            bSoundOn = true;
        }
        else
        {
            bSoundOn = false;
        }

       int musicSwitch = GameSettings.MusicSwitch;
		 
        if (musicSwitch > 0)
        {
            bMusicOn = true;
        }
        else
        {
            bMusicOn = false;
        }

        int controlWay = GameSettings.ControlWay;        
        // ControlWay and DriveView are encoded the other way round: 0 shows the "on" widget
        // (gravity, first sight) and any other value shows off. ControlChange and SightChange
        // write back 0 or 1 to match.
        if (controlWay == 0)
        {
            bGravityOn = true;
        }
        else
        {
            bGravityOn = false;
        }

        int driveView = GameSettings.DriveView;
        if (driveView == 0)
        {
            bFirstSightOn = true;
        }
        else
        {
            bFirstSightOn = false;
        }

        int payway = GameSettings.PayWay;
        // PayWay counts as on only when it is exactly 1; 0 or any other value shows the off
        // widget.
        if (payway == 1)
        {
            bAlipayOn = true;
        }
        else
        {
            bAlipayOn = false;
        }

        // When the pay way need not change, the payment row is hidden. The music and sound rows
        // are then lowered 80 units and the view and control rows 40 units in local y. Init runs
        // once per Start, so the shift is applied once for each panel instance.
        if (!Payment.NeedChangePayWay())
        {
            widgetPayway.SetActive(false);
            
            widgetMusic.transform.localPosition -= new Vector3(0, 80, 0);
            widgetSound.transform.localPosition -= new Vector3(0, 80, 0);

            widgetSight.transform.localPosition -= new Vector3(0, 40, 0);
            widgetControll.transform.localPosition -= new Vector3(0, 40, 0);

            

        }

		// Each pair ends with exactly one active widget, matching its flag.
		widgetMusicOn.gameObject.SetActive(bMusicOn);
		widgetMusicOff.gameObject.SetActive(!bMusicOn);
		widgetSoundOn.gameObject.SetActive(bSoundOn);
		widgetSoundOff.gameObject.SetActive(!bSoundOn);
		widgetGravityOn.gameObject.SetActive(bGravityOn);
		widgetGravityOff.gameObject.SetActive(!bGravityOn);
		widgetFirstSightOn.gameObject.SetActive(bFirstSightOn);
		widgetFirstSightOff.gameObject.SetActive(!bFirstSightOn);
		widgetAlipayOn.gameObject.SetActive(bAlipayOn);
		widgetAlipayOff.gameObject.SetActive(!bAlipayOn);
    }

	void MusicChange(GameObject obj)
	{	
		bMusicOn = !bMusicOn;
		widgetMusicOn.gameObject.SetActive(bMusicOn);
		widgetMusicOff.gameObject.SetActive(!bMusicOn);
		
		if (bMusicOn)
		{
			// Music on re-enables the TweenVolume component and starts the background audio if the
			// tagged object exists. Music off stops that audio. The switch is stored as 1 or 0
			// either way.
			if (null != soundBackground)
			{
                soundBackground.GetComponent<TweenVolume>().enabled = true;
                soundBackground.audio.Play();
			}
			GameSettings.MusicSwitch = 1;
		}
		else
		{
			if (null != soundBackground)
			{
				soundBackground.audio.Stop();
			}
			GameSettings.MusicSwitch = 0;
		}
	}
	
	void SoundChange(GameObject obj)
	{
		bSoundOn = !bSoundOn;
		widgetSoundOn.gameObject.SetActive(bSoundOn);
		widgetSoundOff.gameObject.SetActive(!bSoundOn);
		if (bSoundOn)
		{
			// Sound on sets NGUITools.soundVolume to 1 and stores 1; off sets it to 0 and stores
			// 0.
			NGUITools.soundVolume = 1.0f;
			GameSettings.SoundSwitch = 1;			
		}
		else
		{
			NGUITools.soundVolume = 0.0f;
			GameSettings.SoundSwitch = 0;
		}
	}

    void ControlChange(GameObject obj)
    {
        Debug.Log("!! NewSettingView ControlChange ==========");
        bGravityOn = !bGravityOn;
        widgetGravityOn.gameObject.SetActive(bGravityOn);
        widgetGravityOff.gameObject.SetActive(!bGravityOn);
        // Gravity on stores ControlWay 0 and off stores 1, the same encoding Init reads.
        if (bGravityOn)
        {            
            GameSettings.ControlWay = 0;
        }
        else
        {            
            GameSettings.ControlWay = 1;
        }
    }

    void SightChange(GameObject obj)
    {
        Debug.Log("!! NewSettingView SightChange ==========");
        bFirstSightOn = !bFirstSightOn;
        widgetFirstSightOn.gameObject.SetActive(bFirstSightOn);
        widgetFirstSightOff.gameObject.SetActive(!bFirstSightOn);
        // First sight on stores DriveView 0 and off stores 1, the same encoding Init reads.
        if (bFirstSightOn)
        {            
            GameSettings.DriveView = 0;
        }
        else
        {            
            GameSettings.DriveView = 1;
        }
    }

    void PaywayChange(GameObject obj)
    {
        Debug.Log("!! NewSettingView PaywayChange ==========");
		bAlipayOn = !bAlipayOn;
        widgetAlipayOn.gameObject.SetActive(bAlipayOn);
        widgetAlipayOff.gameObject.SetActive(!bAlipayOn);
        // On activates the current third-party channel and stores PayWay 1. Off reactivates
        // ShopInfoManager.savedPayWay and stores 0.
        if (bAlipayOn)
        {
			Payment.SetActivePlugin(Payment.current3rdPayID);
            GameSettings.PayWay = 1;

			// The channel is read after SetActivePlugin has run. Only for DADIANKA does the shop
			// also prepare (on) or restore (off) its pay channel.
			if ( Payment.current3rdPayID == (int)Payment.Channel.DADIANKA )
			{
				ShopInfoManager.PreparePayChannel();
			}
        }
        else
        {
			Payment.SetActivePlugin(ShopInfoManager.savedPayWay);
            GameSettings.PayWay = 0;

			if ( Payment.current3rdPayID == (int)Payment.Channel.DADIANKA )
			{
				ShopInfoManager.RestorePayChannel();
			}
        }
    }

}
