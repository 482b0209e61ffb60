/*
 * Builds the pause menu. Start binds the controller's resume, restart and quit callbacks to the
 * buttons and fills the labels from i18n. Init then reads the saved music and sound switches and
 * shows one widget of each on/off pair. Both widgets of a pair share one handler, so clicking
 * whichever is visible flips the flag, swaps the widgets and writes the new switch to
 * GameSettings. Turning music off also stops the audio on the object tagged SoundBackground, and
 * sound is applied through NGUITools.soundVolume.
 */
using System.Text;
using UnityEngine;

public class NewPauseView : AbstractView
{
    public LabelButtonWidget btnResume;	
    public LabelButtonWidget btnRestart;
    public LabelButtonWidget btnQuit;
	
	public ImageButtonWidget widgetSoundOn;
	public ImageButtonWidget widgetSoundOff;
	public ImageButtonWidget widgetMusicOn;
	public ImageButtonWidget widgetMusicOff;
    
    public UILabel labelBackgroundMusic;
    public UILabel labelSound;    
    public UILabel labelTitle;

    public UILabel labelBgMusicOnOn;
    public UILabel labelBgMusicOnOff;

    public UILabel labelBgMusicOffOn;
    public UILabel labelBgMusicOffOff;

    public UILabel labelSoundOnOn;
    public UILabel labelSoundOnOff;

    public UILabel labelSoundOffOn;
    public UILabel labelSoundOffOff;
    
    public UIEventListener.VoidDelegate delResume;
    public UIEventListener.VoidDelegate delRestart;
    public UIEventListener.VoidDelegate delQuit;

    private GameObject soundBackground;
    private bool bMusicOn = true;
    private bool bSoundOn = true;

	// Use this for initialization
	void Start()
	{
		// The tagged object may not exist in the scene; MusicChange checks for null before using
		// it.
		soundBackground = GameObject.FindGameObjectWithTag("SoundBackground");
		
		// NewPauseController sets these delegates in its Awake on the same prefab object, and
		// Awake runs before any Start, so they are already assigned here.
		btnResume.SetDelegate(delResume);    	
    	btnResume.SetLabel(123);
		
		btnRestart.SetDelegate(delRestart);    	
    	btnRestart.SetLabel(125);
    	
    	btnQuit.SetDelegate(delQuit);
    	btnQuit.SetLabel(124);
		
		widgetMusicOn.SetDelegate(MusicChange);
    	widgetMusicOff.SetDelegate(MusicChange);
    	widgetSoundOn.SetDelegate(SoundChange);
    	widgetSoundOff.SetDelegate(SoundChange);
		
		labelBackgroundMusic.text = i18n.GetString(266);
        labelSound.text = i18n.GetString(267);
		labelTitle.text = i18n.GetString(2);
		
		labelBgMusicOnOn.text = i18n.GetString(272);
		labelBgMusicOnOff.text = i18n.GetString(273);

		labelBgMusicOffOn.text = i18n.GetString(272);
		labelBgMusicOffOff.text = i18n.GetString(273);

		labelSoundOnOn.text = i18n.GetString(272);
		labelSoundOnOff.text = i18n.GetString(273);

		labelSoundOffOn.text = i18n.GetString(272);
		labelSoundOffOff.text = i18n.GetString(273);

        Init();
	}

    void Init()
    {		
		int soundSwitch = GameSettings.SoundSwitch;        
        // Any positive stored value counts as on; zero or below counts as off.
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
		
		// Exactly one widget of each pair is active, so the visible one matches the current state.
		btnRestart.gameObject.SetActive(true);
		widgetMusicOn.gameObject.SetActive(bMusicOn);
		widgetMusicOff.gameObject.SetActive(!bMusicOn);
		widgetSoundOn.gameObject.SetActive(bSoundOn);
		widgetSoundOff.gameObject.SetActive(!bSoundOn);
    }

	void MusicChange(GameObject obj)
	{	
		bMusicOn = !bMusicOn;
		widgetMusicOn.gameObject.SetActive(bMusicOn);
		widgetMusicOff.gameObject.SetActive(!bMusicOn);
		
		// Turning music on only stores 1. Turning it off also stops the tagged background audio if
		// that object was found.
		if (bMusicOn)
		{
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
			// Sound on sets the NGUI volume to full (1) and stores 1; sound off mutes it (0) and
			// stores 0.
			NGUITools.soundVolume = 1.0f;
			GameSettings.SoundSwitch = 1;			
		}
		else
		{
			NGUITools.soundVolume = 0.0f;
			GameSettings.SoundSwitch = 0;
		}
	}
}
