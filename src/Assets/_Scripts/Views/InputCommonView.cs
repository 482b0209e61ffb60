/*
 * Runs a form dialog for a nickname, real name and phone number, then either uploads the entries
 * or hands the result back to the caller. InitDialog must run first: it stores the values,
 * substituting localized placeholder text for empty ones, plus per-field required flags, the
 * upload flag and the result callback, then ShowInfo writes them into child labels. Start picks up
 * the sibling InputCommonController and wires the buttons. DelConfirmAdditional validates the
 * inputs, saves them to GameSettings and either closes at once or waits for OnRequestCallback;
 * both routes end by calling the stored callback with the type and a success flag.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;

public class InputCommonView : AbstractView {
	private InputCommonController inputCommonController;
	private CommonController commonController;

    public UITexture mask;
	public GameObject panMain;
	public UILabel title;
	public UILabel content;
    public UILabel error;
	public LabelButtonWidget btnConfirm;
	public LabelButtonWidget btnClose;
    
    //Input  
    public GameObject inputNickName;
    public GameObject inputRelName;
    public GameObject inputPhoneNumber;
    public UILabel inputNick;
    public UILabel inputName;
    public UILabel inputPhone;
    public UISprite spriteNickCheck;
    public UISprite spriteNameCheck;
    public UISprite spritePhoneCheck;
	
	public GameObject panWaiting;
		
	// Delegates
	public UIEventListener.VoidDelegate delConfirm;
	/// <summary>
	/// Both button delegates are handed to the buttons once in Start, so they must be assigned
	/// before Start runs to take effect.
	/// </summary>
	public UIEventListener.VoidDelegate delClose;
	/// <summary>
	/// Set by InitDialog from its delConfirm argument and called with the dialog type and true or
	/// false when the dialog finishes.
	/// </summary>
	public UIEventListener.IntDelegate delConfirmAdditional;

    private string nickName;
    private string relName;
    private string phoneNumber;
    private bool nickCheck;
    private bool nameCheck;
    private bool phoneCheck;
    
    /// <summary>
    /// Localized placeholder texts from InitDialog; an input still equal to its placeholder counts
    /// as empty both during validation and when saving.
    /// </summary>
    private string nickDefault;
    private string nameDefault;
    private string phoneDefault;
    /// <summary>
    /// Caller-supplied value that the dialog never reads itself and passes back unchanged through
    /// delConfirmAdditional.
    /// </summary>
    private int type;
    private bool needUpload;
    
	//Properties
	private bool scaleAble = true;
	
	public InputCommonView()
	{
        
	} 
	
	// <summary>
	// Inits the dialog.
	// </summary>
    public void InitDialog(CommonController commonController, string title, string hint, string nickName, string relName, string phoneNumber, bool nickCheck, bool nameCheck, bool phoneCheck, bool needUpload, int type, UIEventListener.IntDelegate delConfirm) {
		this.commonController = commonController;
        this.nickDefault = i18n.GetString(30);
        this.nameDefault = i18n.GetString(31);
        this.phoneDefault = i18n.GetString(32);
        this.type = type;
        
        this.content.text = hint;
		this.title.text = title;
        if (string.IsNullOrEmpty(nickName)) {
            this.nickName = this.nickDefault;
        } else {
            this.nickName = nickName;
        }
        if (string.IsNullOrEmpty(relName)) {
            this.relName = this.nameDefault;
        } else { 
            this.relName = relName;
        }
        if (string.IsNullOrEmpty(phoneNumber)) {
            this.phoneNumber = this.phoneDefault;
        } else {
            this.phoneNumber = phoneNumber;
        }
        this.nickCheck = nickCheck;
        this.nameCheck = nameCheck;
        this.phoneCheck = phoneCheck;
        this.needUpload = needUpload;
        
        this.delConfirmAdditional = delConfirm;
		
		// When the game clock is slowed or stopped, with timeScale below 1, the panel's scale
		// switch is turned off through DisableScale.
		if (Time.timeScale < 1)
		{
			DisableScale();
		}
        
        this.ShowInfo();
	}
    
    private void ShowInfo() {
        // GetComponentsInChildren returns labels in hierarchy order, and each field object needs
        // at least three: index 0 gets a caption chosen by the required flag, 1 the current value,
        // 2 a fixed localized string.
        UILabel[] nick = this.inputNickName.GetComponentsInChildren<UILabel>();
        if (this.nickCheck) {
            nick[0].text = i18n.GetString(36);
        } else {
            nick[0].text = i18n.GetString(33);
        }
        // Because InitDialog swaps empty values for the placeholder, this only skips when the
        // placeholder itself is empty, leaving the label's existing text.
        if (nickName != null && !nickName.Equals(String.Empty)) {
            nick[1].text = this.nickName;
        }
        nick[2].text = i18n.GetString(39);
        
        UILabel[] name = this.inputRelName.GetComponentsInChildren<UILabel>();
        if (this.nameCheck) {
            name[0].text = i18n.GetString(37);
        } else {
            name[0].text = i18n.GetString(34);
        }
        if (relName != null && !relName.Equals(String.Empty)) {
            name[1].text = this.relName;
        }
        name[2].text = i18n.GetString(40);
        
        UILabel[] phone = this.inputPhoneNumber.GetComponentsInChildren<UILabel>();
        if (this.phoneCheck) {
            phone[0].text = i18n.GetString(38);
        } else {
            phone[0].text = i18n.GetString(35);
        }
        if (phoneNumber != null && !phoneNumber.Equals(String.Empty)) {
            phone[1].text = this.phoneNumber;
        }
        phone[2].text = i18n.GetString(41);
    }
	
	public void DisableScale()
	{
		// Turns off scaling on the panel's widget and records it so ScaleAble then reports false.
		panMain.GetComponent<SwitchScaleWidget>().scaleAble = false;
		scaleAble = false;
	}
	
	// Use this for initialization
	void Start () {
		// Fetched here rather than in InitDialog, so the confirm and cancel paths rely on Start
		// having run first.
		inputCommonController = gameObject.GetComponent<InputCommonController> ();
		btnConfirm.SetDelegate(delConfirm);
		btnClose.SetDelegate(delClose);
	}
    
    public void OnNickNameCheck() {
    }
    
    public void OnRealNameCheck() {
        
    }
    
    public void OnPhoneNumberCheck() {
        
    }
    
    public bool isPhoneNumber(string phone) {
        // Accepts exactly 11 digits: a leading 1, then 3, 5 or 8, then nine more; a 10-digit
        // string or one starting with 12 fails, and a null argument throws from Regex.IsMatch.
        Regex phoneReg = new Regex(@"^[1][358]\d{9}$");
        if (phoneReg.IsMatch(phone)) {
            return true;
        }
        return false;
    }
	
	public void DelConfirmAdditional(GameObject button, bool confirm) {
		if (confirm) {
            bool error = false;
            
            // With the required flag on, a field fails when empty, equal to its placeholder or
            // rejected by its checker; with it off, only non-empty, non-placeholder text the
            // checker rejects fails. An empty nickname passes when nickCheck is false but shows
            // the mark and sets error when it is true.
            if (this.nickCheck) {
                if (!String.IsNullOrEmpty(this.inputNick.text) && InvalidNames.isValidName(this.inputNick.text) && !this.inputNick.text.Equals(this.nickDefault)) {
                    this.spriteNickCheck.gameObject.SetActive(false);
                } else {
                    this.spriteNickCheck.gameObject.SetActive(true);
                    error = true;
                }
            } else {
                if (!String.IsNullOrEmpty(this.inputNick.text) && !InvalidNames.isValidName(this.inputNick.text) && !this.inputNick.text.Equals(this.nickDefault)) {
                    this.spriteNickCheck.gameObject.SetActive(true);
                    error = true;
                } else {
                    this.spriteNickCheck.gameObject.SetActive(false);
                }
            }
            
            if (this.nameCheck) {
                if (!String.IsNullOrEmpty(this.inputName.text) && InvalidNames.isValidName(this.inputName.text) && !this.inputName.text.Equals(this.nameDefault)) {
                    this.spriteNameCheck.gameObject.SetActive(false);
                } else {
                    this.spriteNameCheck.gameObject.SetActive(true);
                    error = true;
                }
            } else {
                if (!String.IsNullOrEmpty(this.inputName.text) && !InvalidNames.isValidName(this.inputName.text) && !this.inputName.text.Equals(this.nameDefault)) {
                    this.spriteNameCheck.gameObject.SetActive(true);
                    error = true;
                } else {
                    this.spriteNameCheck.gameObject.SetActive(false);
                }
            }
            
            // Same rule for the phone field, with isPhoneNumber as the checker instead of
            // InvalidNames.isValidName.
            if (this.phoneCheck) {
                if (!String.IsNullOrEmpty(this.inputPhone.text) && isPhoneNumber(this.inputPhone.text) && !this.inputPhone.text.Equals(this.phoneDefault)) {
                    this.spritePhoneCheck.gameObject.SetActive(false);
                } else {
                    this.spritePhoneCheck.gameObject.SetActive(true);
                    error = true;
                }
            } else {
                if (!String.IsNullOrEmpty(this.inputPhone.text) && !isPhoneNumber(this.inputPhone.text) && !this.inputPhone.text.Equals(this.phoneDefault)) {
                    this.spritePhoneCheck.gameObject.SetActive(true);
                    error = true;
                } else {
                    this.spritePhoneCheck.gameObject.SetActive(false);
                }
            }
            
            // All three checks run before this test, so every failing field shows its mark at once
            // instead of stopping at the first failure.
            if (error) {
                this.error.text = i18n.GetString(220);
                this.error.gameObject.SetActive(true);
            } else {
                this.error.gameObject.SetActive(false);
                
                // Text still equal to the placeholder is saved as String.Empty, so GameSettings
                // never receives the hint text as a real value.
                if (!this.inputNick.text.Equals(this.nickDefault)) {
                    this.nickName = this.inputNick.text;
                } else {
                    this.nickName = String.Empty;
                }
                
                if (!this.inputName.text.Equals(this.nameDefault)) {
                    this.relName = this.inputName.text;
                } else {
                    this.relName = String.Empty;
                }
                
                if (!this.inputPhone.text.Equals(this.phoneDefault)) {
                    this.phoneNumber = this.inputPhone.text;
                } else {
                    this.phoneNumber = String.Empty;
                }
                
                GameSettings.HeroName = this.nickName;
                GameSettings.RealName = this.relName;
                GameSettings.PhoneNumber = this.phoneNumber;
                
                // On the upload path the waiting panel stays visible until OnRequestCallback hides
                // it.
                this.panWaiting.SetActive(true);
                
                if (this.needUpload) {
                    OnlineController.Instance.UploadGetAwardInfo(OnRequestCallback);
                } else {
                    this.inputCommonController.Close();
                    
                    if (this.delConfirmAdditional != null) {
                        this.delConfirmAdditional(null, this.type, true);
                    }
                }
            }
		}  else {
			// Cancel restores the level view before closing, then reports false to the callback
			// without touching GameSettings.
			this.inputCommonController.EnableLevelView();

			this.inputCommonController.Close ();
            
            if (this.delConfirmAdditional != null) {
                this.delConfirmAdditional(null, this.type, false);
            }
		} 
	}
    
    protected void OnRequestCallback(object request, object response, int error)
    {
        // The as cast yields null when the response is not a ResponseQueryBase.
        ResponseQueryBase resp = response as ResponseQueryBase;
        this.panWaiting.SetActive(false);
        
        // Codes 1 and 2 show the message from GetOnlineErrorMsg and reveal the close button so the
        // dialog can still be left; the waiting panel is already hidden above.
        if (error == 1) {
            this.error.text = OnlineController.Instance.GetOnlineErrorMsg(error);
            this.error.gameObject.SetActive(true);
            this.btnClose.gameObject.SetActive(true);
        } else if (error == 2) {
            this.error.text = OnlineController.Instance.GetOnlineErrorMsg(error);
            this.error.gameObject.SetActive(true);
            this.btnClose.gameObject.SetActive(true);
        } else {
            // A code of 0 still fails if the response carries a non-zero status, which then
            // becomes the error code: error 0 with status 5 shows the message for 5, while a
            // missing or zero status means success.
            if (error == 0) {
                if (resp.status.HasValue && resp.status.Value != 0) {
                    error = resp.status.Value;
                }
            }
            if (error == 0)
            {
                this.error.gameObject.SetActive(false);
                this.inputCommonController.Close();
                
                if (this.delConfirmAdditional != null) {
                    this.delConfirmAdditional(null, this.type, true);
                }
            }
            else
            {
                this.error.gameObject.SetActive(true);
                this.btnClose.gameObject.SetActive(true);
                this.error.text = OnlineController.Instance.GetOnlineErrorMsg(error);
            }
        }
    }

	public void MoveOut() {
		this.panMain.GetComponent<SwitchScaleWidget>().Out();

		// Fades the whole dialog from opaque to transparent over 0.2 seconds while the panel
		// scales out; each call adds another TweenAlpha component.
		TweenAlpha tweenAlpha = this.gameObject.AddComponent<TweenAlpha> ();
		tweenAlpha.from = 1.0f;
		tweenAlpha.to = 0.0f;
		tweenAlpha.duration = 0.2f;
		tweenAlpha.method = UITweener.Method.EaseOut;
	}
		
	// Getter
	public CommonController CommonController
	{
		get{ 
			return this.commonController;
		}
	}
	
	public bool ScaleAble{
		get{
			return this.scaleAble;
		}
	}
}
