/*
 * Shows one paint swatch of the current car in a horizontal row. Create places it by index; Init
 * reads the matching PaintInfo, turns off the UIButton component and sets Select as the click
 * handler. UpdateInfo applies the colour and then either names an owned paint or shows a lock with
 * a price label and an Unlock handler. Unlock asks the PaintInfo to run the purchase, and
 * UnlockSuccess switches the swatch to the owned look. MoveForward, MoveBack, HideBuyBtn and
 * ShowBuyBtn only shift or resize parts so a parent can mark the chosen swatch.
 */
using System;
using System.Text;
using UnityEngine;
using MTF;

public class ItemPaintWidget : AbstractWidget {

	private int index;

	private PaintInfo info;

	private AbstractController controller;

	private UIEventListener.VoidDelegate delResetBtnBuy;
	
	private UIEventListener.VoidDelegate delUpdateUI;

	public UISprite maskBack;

	public UISprite maskLock;

	public LabelButtonWidget btnUnlock;

	private int startPosition = 0;

	public AudioClip soundChangePaint;

	// Use this for initialization

	public override void Start () {
		base.Start ();
	}

	public void Select(GameObject obj) {
		AudioUtil.PlaySoundEffect(soundChangePaint);
		// The reset delegate runs before this swatch's button is shown again, so whatever it does
		// to this swatch's button is overridden by the final SetActive.
		this.delResetBtnBuy (this.gameObject);
		CarInfoManager.GetCurrentCarInfo().ChangePaint(this.index);
		this.delUpdateUI (null);
		btnUnlock.gameObject.SetActive (true);
	}

	public void Init(int index, AbstractController controller, UIEventListener.VoidDelegate delUpdateUI, UIEventListener.VoidDelegate delResetBtnBuy) {
		this.index = index;
		this.delResetBtnBuy = delResetBtnBuy;
		this.delUpdateUI = delUpdateUI;
		this.controller = controller;
		info = CarInfoManager.GetCurrentCarInfo().PaintArray[index];
		// The NGUI UIButton component is switched off, leaving clicks to the delegate set below.
		this.GetComponent<UIButton>().enabled = false;
		UpdateInfo ();
		SetDelegate(Select);
	}

	public void UpdateInfo()
	{
		maskBack.color = info.ColorBlock;
		if (!info.IsLocked)
		{
			maskLock.gameObject.SetActive(false);
			btnUnlock.label.transform.localPosition = new Vector3(85, -25, 0);
			btnUnlock.imgFG.gameObject.SetActive(false);
			btnUnlock.SetLabel(info.PaintName);
		}
		else
		{
			btnUnlock.SetDelegate(Unlock);
			// CashRMB shows the raw Currency value, and CashDollar builds its text below; any
			// other price type keeps the prefab's label.
			if (info.ShopInfo.BuyInfo.TypeCurrency == PriceType.CashRMB)
			{
				btnUnlock.SetLabel(info.ShopInfo.BuyInfo.Currency.ToString());
			}
			
			if (info.ShopInfo.BuyInfo.TypeCurrency == PriceType.CashDollar)
			{
				// A store product is looked up only when a pay point exists and the current pay
				// way equals that constant, and a pay code of "0000" skips the lookup.
				int payPoint=PaymentSettings.GetPayPointFromBuyID(info.ShopInfo.Id);
				ProductInfo productInfo=null;
				if(payPoint != -1 && Payment.CurrentPayWay==524288){
					string payCode=((PayAnd_Intouch)Payment.PayPlugin).GetPayCode(payPoint);
					if(!payCode.Equals("0000")){
						productInfo=ProductInfoManager.GetInstance().GetProduct(payCode);
					}
				}
				// Without a store product, the price shown is Currency divided by 100, so 500
				// shows as 5, with a USD prefix and smaller font for that pay way.
				if(productInfo==null){
					if(Payment.CurrentPayWay == 524288){
						btnUnlock.SetLabel(string.Format(i18n.GetString(505),"USD " + (info.ShopInfo.BuyInfo.Currency/100)) + i18n.GetString(7));
						btnUnlock.label.fontSize = 28;
					} else {
						btnUnlock.SetLabel(string.Format(i18n.GetString(505),info.ShopInfo.BuyInfo.Currency/100) + i18n.GetString(7));
					}
				}else{
					btnUnlock.SetLabel(string.Format(i18n.GetString(505),productInfo.PriceWord) + i18n.GetString(7));
					btnUnlock.label.fontSize = 28;
				}
				btnUnlock.imgFG.gameObject.SetActive(false);
				btnUnlock.label.transform.localPosition = new Vector3(85, -25, 0);
			}
		}
	}
	
	private void Unlock(GameObject btn)
	{
		info.UnlockPaint(controller, UnlockSuccess);
	}
	
	private void UnlockSuccess(GameObject btn)
	{
		UMengConstant.OnEvent("Color", string.Format("{0}_{1}", CarInfoManager.GetCurrentCarInfo().GID, info.GID));
		NewTitleBarInfoWidget.UpdateDataAfterGetReward();
		maskLock.gameObject.SetActive(false);
		// The owned label goes to x 35 here, but to x 85 when UpdateInfo draws a paint that was
		// already owned.
		btnUnlock.label.transform.localPosition = new Vector3(35f, -25f, 0f);
		btnUnlock.imgFG.gameObject.SetActive(false);
		btnUnlock.SetLabel(info.PaintName);
		// Clearing the delegate stops this button from starting another unlock.
		btnUnlock.SetDelegate(null);
	}

	private static int Position(int index) {
		// Swatches are 160 apart starting at -500, so index 0 sits at -500 and index 3 at -20;
		// MoveForward adds 40 on top.
		return -500 + index * 160;
	}

	public void MoveForward() {
		this.transform.localPosition = new Vector3(Position(index) + 40, 0f, 0f);
	}

	public void MoveBack() {
		this.transform.localPosition = new Vector3(Position(index), 0f, 0f);
	}

	public void HideBuyBtn() {
		btnUnlock.gameObject.SetActive (false);
		maskBack.transform.localPosition = new Vector3(0, 0, 0);
		// Without the button, the colour block is 140 wide and centred; ShowBuyBtn widens it to
		// 180 and shifts it 20 to the right.
		maskBack.width = 140;
	}

	public void ShowBuyBtn() {
		btnUnlock.gameObject.SetActive (true);
		maskBack.transform.localPosition = new Vector3(20, 0, 0);
		maskBack.width = 180;
	}

	public static ItemPaintWidget Create(GameObject parent, AbstractController controller, int index, int count,
	                                     UIEventListener.VoidDelegate delUpdateUI, UIEventListener.VoidDelegate delResetBtnBuy) {
		GameObject gameObject = (GameObject)GameObject.Instantiate (Resources.Load ("Prefab/Component/ItemPaint"));
		gameObject.transform.parent = parent.transform;
		gameObject.transform.localPosition = new Vector3(Position(index), 0, 0);
		gameObject.transform.localScale = parent.transform.localScale ;
		gameObject.transform.localEulerAngles = parent.transform.localEulerAngles ;
		
		gameObject.GetComponent<ItemPaintWidget> ().Init (index, controller, delUpdateUI, delResetBtnBuy);
		return gameObject.GetComponent<ItemPaintWidget> ();
	}
}
