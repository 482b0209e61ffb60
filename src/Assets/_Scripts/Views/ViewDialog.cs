/*
 * Defines two small dialogs, each a controller and view pair found on the same object. The hint
 * dialog shows one text with a close button whose delegate the caller supplies, and its controller
 * disables the level view as soon as it wakes. The store dialog fills one container with coin and
 * N2O goods items from ShopInfoManager, and its controller removes it on Back.
 */
using UnityEngine;
using System;

// 实时提示窗口
public class NewDialogHintController : AbstractController {
	//Composer
	private NewDialogHintView dialogView;	
	
	// Use this for initialization
	void Awake () {
		dialogView = this.GetComponent<NewDialogHintView>();
		// Runs in Awake, so the level view is disabled as soon as the hint dialog object exists,
		// before InitDialog is called.
		DisableLevelView();
	}
}

public class NewDialogHintView : AbstractView {
	private CommonController commonController;

	public UITexture mask;
	public GameObject panMain;
	public UILabel content;
	public ImageButtonWidget btnClose;

	private bool scaleAble = true;
	
	// <summary>
	// Inits the dialog.
	// </summary>
	public void InitDialog(CommonController commonController, UIEventListener.VoidDelegate delClose, String hint)
	{
		this.commonController = commonController;
		this.btnClose.SetDelegate(delClose);
		this.content.text = hint.ToString();
	}

	public void MoveOut() {
		panMain.GetComponent<SwitchScaleWidget>().Out();
		
		TweenAlpha tweenAlpha = this.gameObject.AddComponent<TweenAlpha> ();
		tweenAlpha.from = 1.0f;
		tweenAlpha.to = 0.0f;
		tweenAlpha.duration = 0.2f;
		tweenAlpha.method = UITweener.Method.EaseOut;
	}
}

public class StoreDialogController : AbstractController {
    //Composer
    private StoreDialogView dialogView;
    
    // Use this for initialization
    void Awake () {
        dialogView = this.GetComponent<StoreDialogView>();
    }
    
    public override void Back (GameObject button) {
        Remove();
    }
}

public class StoreDialogView : AbstractView {
    
    private CommonController commonController;
    private UIEventListener.VoidDelegate delClose;
    
    public SwitchScaleWidget PanelStore;
    public GameObject containerShopItems;
    public LabelButtonWidget btnCloseShop;
    
    private bool scaleAble = true;
    
    public void InitDialog(UIEventListener.VoidDelegate delClose) {
        btnCloseShop.SetDelegate(delClose);
        
        InitStore();
    }
    
    public void InitStore() {
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        
        var shopInfos = ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_COIN.ToString());
        for (int i = 0; i < shopInfos.Count; i++) {
            ItemNewStoreGoodsWidget widget = ItemNewStoreGoodsWidget.Create(commonController, containerShopItems, shopInfos[i], i, BuySuccess);
            if (panel != null) {
                // Gives each item the store panel's depth so items draw on the same layer as the
                // dialog; without a panel on this object the items keep their own depth.
                widget.gameObject.GetComponent<UIPanel>().depth = panel.depth;
            }
        }
        
        var shopInfosN2o = ShopInfoManager.GetShopInfoByShopType(ShopInfoManager.ShopType.SHOP_N2O.ToString());
        for (int j = 0; j < shopInfosN2o.Count; j++) {
            // N2O item indexes start at 3 no matter how many coin items came first, so j = 0 gives
            // index 3 and j = 1 gives index 4.
            ItemNewStoreGoodsWidget widget = ItemNewStoreGoodsWidget.Create(commonController, containerShopItems, shopInfosN2o[j], j + 3, BuySuccess);
            Debug.Log("n2o+++success++++++" + j);
            if (panel != null) {
                widget.gameObject.GetComponent<UIPanel>().depth = panel.depth;
            }
        }
    }
    
    private void BuySuccess(GameObject obj) {
    }
}
