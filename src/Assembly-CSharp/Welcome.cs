/*
 * Startup scene. Awake sets the frame rate, reports an Adjust event, localises the splash and
 * applies the saved sound switch. Start then computes scale ratios against a 1920 by 1080
 * reference and loads PreloadScene.
 */
using UnityEngine;

public class Welcome : MonoBehaviour 
{
	private float timeInterval = 1.1f;
	private float timeUpdate ;
	public AudioSource sound;
	public UILabel labelComp;
	public UITexture imageMore;
	public Texture2D imageMoreEn;
	private void Awake()
	{
		Application.targetFrameRate = 50;
		Adjust.OnEvent("ddep2o");
		labelComp.text = i18n.GetString(44);
		if(i18n.CurrentLanguage != 0)
		{
			imageMore.material.mainTexture = imageMoreEn;
		}
		
		if(Payment.IsRIAChannel())
		{
			RIA.instance.RequestWIFIPassport(null, null);
		}
		
		// A missing key defaults to 1, so sound stays on until the switch is saved as 0.
		int soundEnabled = PlayerPrefs.GetInt("sound_switch", 1);
		if(soundEnabled == 0)
		{
			sound.enabled = false;
		}
	}

	// Use this for initialization
	void Start ()
	{
		UMengConstant.CheckFirstLaunch();
		
		// For 2400x1080, 1 > 0.8, so ratioHeight = 0.8; for 1024x768 the else branch gives
		// ratioWidth = 0.75.
		if(1080f/Screen.height > 1920f/Screen.width)
		{
			Constant.ratioWidth = 1;
			Constant.ratioHeight = 1920f*Screen.height/(1080f*Screen.width);
			Constant.ratioChanged = Constant.ratioHeight;
		}
		else
		{
			Constant.ratioWidth = 1080f*Screen.width/(1920f*Screen.height);
			Constant.ratioHeight = 1;
			Constant.ratioChanged = Constant.ratioWidth;
		}
		
		Debug.Log("ratioWidth : " + Constant.ratioWidth + "; ratioHeight : " + Constant.ratioHeight);
		Debug.Log("ScreenWidth : " + Screen.width + "; ScreenHeight : " + Screen.height);
		
		Application.LoadLevel("PreloadScene");
	}
}
