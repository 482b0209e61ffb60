/*
 * Lays out the sign-in popup. ShowItemSignIn builds the seven day items, wires the buttons to the
 * controller's delegates and shows the current and next wealth level. RefreshAutoAlertCheckBox
 * mirrors the alert setting, UnableBtnSignIn blocks further taps after a sign-in, and MoveOut
 * plays the exit animation. The delegates must be assigned before ShowItemSignIn, because it
 * passes them on.
 */
using UnityEngine;

public class SignInView : AbstractView
{
	private ItemSignInWidget item2SignIn;

	// click
	public UIEventListener.VoidDelegate delSignIn;
	public UIEventListener.VoidDelegate delClose;
  	public UIEventListener.VoidDelegate delAutoAlert;

	// components
	public SwitchScaleWidget[] switchScaleArray;
	public GameObject panItem;

	public ImageButtonWidget btnSignIn;
	public ImageButtonWidget btnClose;
   	public LabelButtonWidget btnAutoAlert;

	public GameObject checkAutoAlert;

	public UILabel labelTitle;
	public UILabel labelGet;

	public UILabel labWealth;
	public UILabel labWealthNext;

	public UnityEngine.AudioClip soundObtain;

	void Start()
	{
		RefreshAutoAlertCheckBox();
	}

	public ItemSignInWidget ShowItemSignIn(int signInCount, bool isObtained)
	{
		item2SignIn = null;
		// iterator the day array
		for(int i = 0; i < DailyInfoData._ID_MAX; i++)
		{
			// The last non-null item returned is kept as item2SignIn.
			ItemSignInWidget item = ItemSignInWidget.Create(panItem, i, delSignIn, signInCount, isObtained);
			if(null != item)
			{
				item2SignIn = item;
			}
		}
		btnSignIn.gameObject.SetActive(!isObtained);

		btnSignIn.SetDelegate(delSignIn);
		btnClose.SetDelegate(delSignIn);	// share the same delegate
		btnAutoAlert.SetDelegate(delAutoAlert);

		// Show wealth level and multiples
		int level = WealthManager.GetWealthLevel();
		float multiples = WealthLevelData.datas[level].multiples;
		string name = WealthLevelData.datas[level].GetWealthName();
		if (labWealth != null)
		{
			labWealth.text = string.Format(i18n.GetString(58), name, multiples);
		}
        if (labWealthNext != null)
        {
            // From level 9 on, the next-level label is hidden and the current label moves into its
            // place; below 9, the values for level + 1 are shown.
            if (level >= 9)
            {
                labWealthNext.cachedGameObject.SetActive(false);
                labWealth.cachedTransform.localPosition = labWealthNext.cachedTransform.localPosition;
            }
            else
            {
                labWealthNext.cachedGameObject.SetActive(true);
                level++;
                multiples = WealthLevelData.datas[level].multiples;
                name = WealthLevelData.datas[level].GetWealthName();
                labWealthNext.text = string.Format(i18n.GetString(59), name, multiples);
            }
		}

		if(isObtained)
		{
			// When today's reward is already claimed, no item is returned, so the controller has
			// nothing to mark.
			return null;
		}else{
			return item2SignIn;
		}	
	}

	public void RefreshAutoAlertCheckBox()
	{
        if (GameSettings.DailyCheckinAutoAlert == 1)
        {
            checkAutoAlert.SetActive(true);
        }
        else
        {
            checkAutoAlert.SetActive(false);
        }
        labelTitle.text = i18n.GetString(50);
        if (labelGet != null)
        {
            labelGet.text = i18n.GetString(52);
        }
    }

	public void UnableBtnSignIn()
	{
		// Clearing both delegates stops a second sign-in through either button.
		btnSignIn.SetDelegate(null);
		btnClose.SetDelegate(null);
		AudioUtil.PlaySoundEffect(soundObtain);
	}

	public ItemSignInWidget Item2SignIn
	{
		get {
			return item2SignIn;
		}
	}

	public void MoveOut()
	{
		foreach(var view in switchScaleArray)
		{
			view.Out();
		}
		// Fades the whole view from alpha 1 to 0 over one second while each scale widget plays
		// Out.
		TweenAlpha tp = gameObject.AddComponent<TweenAlpha>();
		tp.from = 1;
		tp.to = 0;
		tp.duration = 1.0f;
		tp.method = UITweener.Method.EaseOut;
	}
}
