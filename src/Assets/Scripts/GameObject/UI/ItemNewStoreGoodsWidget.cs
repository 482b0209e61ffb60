/*
 * Shows one coin or N2O pack in the store. Create picks the prefab by shop type, places it in a
 * row and calls Init, which stores the ShopInfo and its BuyInfo and fills in price, discount and
 * icon through ShowInfo. A click plays a reward video or buys through BuyInfoModel. A successful
 * buy plays a sound, shows a toast with the message and calls the parent's refresh delegate. Under
 * pay way 524288, a store product mapped by the pay plugin replaces the table price.
 */
using UnityEngine;

public class ItemNewStoreGoodsWidget : AbstractWidget 
{
	AbstractController mParentController = null;
	ShopInfo mShopInfo = null;
	BuyInfo mBuyInfo = null;
	int mIndex;
	int mResultBenefit;
	UIEventListener.VoidDelegate mDelUpdateUI;
	public UILabel labelItem;
	public UILabel labelPurchase;
	public GameObject widgetBenefit;
	public UILabel labelBenefitHint;
	public UnityEngine.AudioClip soundBuySuccess;
	public UISprite imgItem;

	public override void Start() {
		Debug.Log("!! ItemNewStoreGoodsWidget Start ====");
		base.Start();
		SetDelegate(BuyRequest);
	}
	
	void BuyRequest(GameObject button)
	{
		// The choice rests on the clicked object's name: the coin and N2O prefab clones play video
		// 1 and video 2.
		if("ItemNewStoreGoodsCoin(Clone)".Equals(button.name))
		{
			YAdsController.ShowVideo(1, "激励视频得金币");
		}
		else if("ItemNewStoreGoodsN2O(Clone)".Equals(button.name))
		{
			YAdsController.ShowVideo(2, "激励视频得氢气");
		}
		else
		{
			BuyInfoModel.Buy(mBuyInfo, mParentController, BuySuccess, null, false);
		}
	}

	private void BuySuccess(string msg)
	{
		AudioUtil.PlaySoundEffect(soundBuySuccess);
		ToastWidget.Toast(GameObject.FindGameObjectWithTag("PanelRoot"), msg);
		// Init must have set mDelUpdateUI before a buy can succeed.
		mDelUpdateUI(null);
		Debug.Log("Buy Success");
	}

	public void Init(AbstractController parentController, ShopInfo shopInfo, int index, UIEventListener.VoidDelegate delUpdateUI)
	{
		Debug.Log("!! ItemNewStoreGoodsWidget Init ===========");
		mParentController = parentController;
		mShopInfo = shopInfo;
		mBuyInfo = shopInfo.BuyInfo; // 黑科技=_=
		mIndex = index;
		mDelUpdateUI = delUpdateUI;
		ShowInfo();
	}

	void ShowInfo()
	{
		int payPoint = PaymentSettings.GetPayPointFromBuyID(mShopInfo.Id);
		ProductInfo productInfo = null;
		// The product lookup runs only under pay way 524288, and only when GetPayPointFromBuyID
		// does not return -1.
		if(payPoint != -1 && Payment.CurrentPayWay == 524288)
		{
			string keyPayCode = ((PayAnd_Intouch)Payment.PayPlugin).GetPayCode(payPoint);
			// A pay code of "0000" skips the lookup and leaves the table price.
			if(!keyPayCode.Equals("0000"))
			{
				productInfo = ProductInfoManager.GetInstance().GetProduct(keyPayCode);
			}
		}

		if(productInfo == null)
		{
			labelItem.text = mShopInfo.GoodAmountOrId.ToString();
			// PharseCurrency is in hundredths: 600 shows as 6.
			float price = mShopInfo.PharseCurrency / 100.0f;
			if(mShopInfo.Discount == null)
			{
				widgetBenefit.SetActive(false);
				if(Payment.CurrentPayWay == 524288)
				{
					labelPurchase.fontSize = 40;
					labelPurchase.text = string.Format(i18n.GetString(505), "USD " + price);
				}
				else
				{
					labelPurchase.text = string.Format(i18n.GetString(505), price);
				}
			}
			else
			{
				if(Payment.CurrentPayWay == 524288)
				{
					labelPurchase.fontSize = 40;
					// The second value is price * 10 / Discount: price 6 with discount 5 gives 12.
					labelPurchase.text = string.Format(i18n.GetString(515), "USD " + price, price * 10 / mShopInfo.Discount);
				}
				else
				{
					labelPurchase.text = string.Format(i18n.GetString(515), price, price * 10 / mShopInfo.Discount);
				}
			}
			// This is set even when Discount is null; the benefit widget is hidden in that case.
			labelBenefitHint.text = string.Format(i18n.GetString(337), mShopInfo.Discount);
		}
		else
		{
			labelItem.text = mShopInfo.GoodAmountOrId.ToString();
			float price = (float)productInfo.PriceAmount;
			if(mShopInfo.Discount == null)
			{
				widgetBenefit.SetActive(false);
				labelPurchase.text = string.Format(i18n.GetString(505), productInfo.PriceWord);
			}
			else
			{
				// With a store product both branches show the same price text; only the benefit
				// widget's visibility differs.
				labelPurchase.text = string.Format(i18n.GetString(505), productInfo.PriceWord);
			}
			labelPurchase.fontSize = 40;
			labelBenefitHint.text = string.Format(i18n.GetString(337), mShopInfo.Discount);
		}
		// Indexes 0–2 use IconCoinShop1–3 and indexes 3–5 use IconN2OShop1–3, so index 4 gives
		// IconN2OShop2; any other index hides the icon.
		if(mIndex < 3 && mIndex >= 0) {
			imgItem.spriteName = string.Format("IconCoinShop{0}", mIndex + 1);
		}
		else if(mIndex >= 3 && mIndex < 6) {
			imgItem.spriteName = string.Format("IconN2OShop{0}", mIndex - 2);
		} else {
			imgItem.gameObject.SetActive(false);
		}
	}
   
	public static ItemNewStoreGoodsWidget Create(AbstractController  parentController, GameObject parent, ShopInfo shopInfo, int index, UIEventListener.VoidDelegate delUpdateUI)
	{
		GameObject obj = null;
		if(shopInfo.ShopType.Equals(ShopInfoManager.ShopType.SHOP_COIN.ToString()))
		{
			obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemNewStoreGoodsCoin"));
		}
		else if(shopInfo.ShopType.Equals(ShopInfoManager.ShopType.SHOP_N2O.ToString()))
		{
			obj = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemNewStoreGoodsN2O"));
		}
		else
		{
			// Shop types other than coin and N2O produce no widget and return null.
			return null;
		}
		obj.transform.parent = parent.transform;
		// Items step 274 units right per index, starting from -550: index 2 sits at -2.
		obj.transform.localPosition = new Vector3(-550 + index * 274, 0, 0);
		obj.transform.localScale = new Vector3(1f, 1f, 1f);
		obj.transform.localEulerAngles = parent.transform.localEulerAngles;
		obj.GetComponent<ItemNewStoreGoodsWidget>().Init(parentController, shopInfo, index, delUpdateUI);
		return obj.GetComponent<ItemNewStoreGoodsWidget>();
	}

	private void toastText(object str)
	{
		AndroidJavaClass UnityPlayerActivityJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject UnityPlayerActivityJavaObject = UnityPlayerActivityJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		AndroidJavaClass Toast = new AndroidJavaClass("android.widget.Toast");
		AndroidJavaObject context = UnityPlayerActivityJavaObject.Call<AndroidJavaObject>("getApplicationContext");
		// The Android toast is built and shown on the UI thread through runOnUiThread.
		UnityPlayerActivityJavaObject.Call("runOnUiThread",new AndroidJavaRunnable(() =>
		{
		    AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", str.ToString());
			Toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, Toast.GetStatic<int>("LENGTH_SHORT")).Call("show");
		}));
	}

	//把子对象迭代出来
	private void OnShowChild(Transform parent) 
	{
		
		// Walks the hierarchy depth-first and recursively, logging every parent and child name
		// pair.
		for (int i = 0; i < parent.childCount; i++)
		{
			//打印子对象的名称
			Debug.Log("!!父对象的名字是" + parent.name + "子对象的名字是" + parent.GetChild(i).name);
			OnShowChild(parent.GetChild(i));
		}
	}

	//把Text名称和文本打印出来
	private void OnShowText(Transform transform)
	{
		UILabel[] labels = transform.GetComponentsInChildren<UILabel>();

		for(int i = 0; i<labels.Length; i++) {
			//打印所有字体的名字和文本内容
			Debug.Log("!!字体父对象的名字是：" + labels[i].transform.parent.name + "字体的名字是：" + labels[i].transform.name + "字体是" + labels[i].text);
		}
	}
	

	public void SetSSS(int id){

	}
}
