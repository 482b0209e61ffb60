/*
 * Runs one purchase flow at a time through static state. Buy records the item, the parent
 * controller and the callbacks, then either pays through Payment or spends coins in BuyConfirm.
 * Every outcome reaches BuyConfirmResult, which grants the item and calls the success callback, or
 * picks a dialog for missing coins, a cancel or a failure. When coins run short, a coin pack is
 * bought as a nested inner Buy while the requested item and its callbacks wait in the *Original
 * fields; once coins suffice, that item is bought again. A new Buy overwrites the state of any
 * flow still running.
 */
using System;
using UnityEngine;
using static Constant;

public class BuyInfoModel
{
    /// <summary>
    /// Coin pack suggested for the current shortfall; set in BuyConfirmResult and
    /// ShowDialogLackCoinAgain, and bought by BuyLackCurrencyConfirm.
    /// </summary>
    private static ShopInfo shopInfo;
    /// <summary>
    /// The purchase being handled now; during a top-up this is the coin pack, not the item the
    /// player asked for.
    /// </summary>
    private static BuyInfo buyInfo;
    private static AbstractController parentController;
    
    private static Constant.VoidStringDelegate delAfterSuccess;
    private static UIEventListener.VoidDelegate delAfterFail;
    /// <summary>
    /// Counts top-ups that brought coins up to the original price; reset to 0 by each outer Buy.
    /// </summary>
    private static int enoughTime;
    /// <summary>
    /// True after a top-up still left too few coins, so the next shortfall skips the first dialog
    /// and buys another pack directly.
    /// </summary>
    private static bool lackAgain = false;

    /// <summary>
    /// Snapshot of the outer request, taken only when isInnerBuy is false, so nested coin-pack
    /// purchases can return to the original item and callbacks.
    /// </summary>
    private static BuyInfo buyInfoOriginal;
    private static Constant.VoidStringDelegate delAfterSuccessOriginal;
    private static UIEventListener.VoidDelegate delAfterFailOriginal;
    
    /// <summary>
    /// isInnerBuy marks calls made from inside this class during a top-up; they skip the
    /// pending-payment check and leave the original snapshot untouched.
    /// </summary>
    public static void Buy(BuyInfo info,AbstractController parent, Constant.VoidStringDelegate delAfterSuccessNew
    , UIEventListener.VoidDelegate delAfterFailNew,bool isInnerBuy = false)
    {  
        if (info.TypeCurrency == TypeInfoData.T_RMB && !isInnerBuy)
        {
            // An outer money purchase first tries to cancel a payment in progress unless the pay
            // way is 524288; if the cancel fails, the new purchase fails at once.
            if (Payment.CurrentPayWay != 524288 && !Payment.CancelPay())
            { 
                UnityEngine.Debug.Log("Has payment in processing....");
                if(delAfterFailNew != null)
                {
                    delAfterFailNew(null);
                }
                return;
            }
        }

        // With pay way 524288 and a payment already running, the caller is told it failed, yet the
        // plugin is still asked to pay for the new item, and no state is stored.
        if (Payment.IsPaying())
        {
            if (Payment.CurrentPayWay == 524288)
            {
                UnityEngine.Debug.Log("Has payment in processing....");
                if (delAfterFailNew != null)
                {
                    delAfterFailNew(null);
                }
                Payment.PayPlugin.Pay(info.Id);
                return;
            }
        }
        
        // Stored before the snapshot below, so an outer call copies these same values into the
        // *Original fields.
        buyInfo = info;
        parentController = parent;
        delAfterSuccess = delAfterSuccessNew;
        delAfterFail = delAfterFailNew;
        
        UnityEngine.Debug.Log("buyinfo : name :" + info.Name);
        if (!isInnerBuy)
        {
            enoughTime = 0;
            lackAgain = false;
            buyInfoOriginal = buyInfo;
            delAfterSuccessOriginal = delAfterSuccess;
            delAfterFailOriginal = delAfterFail;
        }
        
        UnityEngine.Debug.Log("delAfterSuccess : " + delAfterSuccess.Method.ToString()
            + " , delAfterSuccessOriginal : " +delAfterSuccessOriginal.Method.ToString());
        if (info != null)
        {
            // Money items go straight to Pay unless Payment asks for a confirmation step;
            // BuyConfirm also sends them to Pay, so both paths end in the same payment.
            if (buyInfo.TypeCurrency == TypeInfoData.T_RMB && !Payment.NeedShowConfirmDialog())
            {
                Pay();
                return;
            }

            BuyConfirm(null);
        }
        else
        {
            if(delAfterSuccess != null)
            {
                delAfterSuccess(null);
            }
        }
    }
    
    /// <summary>
    /// Also used as the retry button of the failure dialogs, so it works from the stored buyInfo
    /// rather than from arguments. Coins are taken with SubCountCoin, and a failed subtraction
    /// becomes code -200000000, which BuyConfirmResult treats as a coin shortfall. Any currency
    /// type other than coins or money reaches BuyConfirmResult with false and code 0, which leads
    /// to the failure dialog.
    /// </summary>
    protected static void BuyConfirm(UnityEngine.GameObject button)
    {
        UnityEngine.Debug.Log("Buy Confirm =====================");
        bool isPaySuccess = false;
        int code = 0;
        
        int payCurrency = buyInfo.Currency;
        if (buyInfo.TypeCurrency == TypeInfoData.T_COIN)
        {    
            isPaySuccess = GameSettings.SubCountCoin(payCurrency);
            if (!isPaySuccess)
            {
                code = -200000000;
            }
            else
            {
                UMengConstant.Buy( buyInfo.Name , 1 , payCurrency );
            }
        }
        else if (buyInfo.TypeCurrency == TypeInfoData.T_RMB)
        {
            Pay();
            return;
        }

        UnityEngine.Debug.Log("isPaySuccess : " + isPaySuccess);
        
        BuyConfirmResult(isPaySuccess,code);
    }
    
    /// <summary>
    /// Dialog for the first coin shortfall: it names the wanted item and its price and suggests a
    /// coin pack; confirming buys that pack through BuyLackCurrencyConfirm.
    /// </summary>
    private static void ShowDialogLackCoinFirst(BuyInfo orgInfo,ShopInfo suggest)
    {
        UnityEngine.GameObject obj = null;
        if(parentController != null)
        {
            // The dialog is attached to the first UIPanel in the parent's hierarchy; with no
            // parent it gets null.
            obj = parentController.gameObject.GetComponentInChildren<UIPanel>().gameObject;
        }
        ComponentConstant
            .CreateBuyDialog(SceneConstant.CommonController, obj,
            parentController, GetItemName(orgInfo), orgInfo.Currency, 
            suggest,
            new UIEventListener.VoidDelegate(BuyLackCurrencyConfirm), new UIEventListener.VoidDelegate(BuyLackCurrencyCancel), 
            5);
    }
    
    /// <summary>
    /// Shown when a coin pack was bought but coins are still short. The tip uses the previous
    /// suggestion's amount, then a fresh pack is picked for the remaining gap. Confirming retries
    /// the original item, which falls short again and, because lackAgain is set, buys that pack
    /// directly.
    /// </summary>
    private static void ShowDialogLackCoinAgain(BuyInfo orgInfo)
    {
        UnityEngine.GameObject obj = null;
        if(parentController != null)
        {
            obj = parentController.gameObject.GetComponentInChildren<UIPanel>().gameObject;
        }

        string tips = orgInfo.Name + string.Format(i18n.GetString(530), shopInfo.GoodAmountOrId);
        // For example, a price of 500 with 320 coins on hand gives 180, and the coin shop is asked
        // for a pack that suits 180.
        int lackedCoins = orgInfo.Currency - GameSettings.CountCoin;
        shopInfo = ShopInfoManager.GetSuitedShopInfo(ShopInfoManager.ShopType.SHOP_COIN.ToString(), lackedCoins);
        
        ComponentConstant
            .CreateBuyDialog(SceneConstant.CommonController, obj,
            parentController,tips, orgInfo.Currency,shopInfo,
            new UIEventListener.VoidDelegate(ContinueBuyItemConfirm), new UIEventListener.VoidDelegate(ContinueBuyItemCancel),
            5);
    }
    
     /// <summary>
     /// Failure dialog for coin purchases with any code other than the two handled ones; its
     /// buttons retry through BuyConfirm or cancel.
     /// </summary>
     private static void ShowDialogLackCoinFailed(int payCode,BuyInfo orgInfo,ShopInfo suggest)
    {
        UnityEngine.GameObject obj = null;
        if (parentController != null)
        {
            obj = parentController.gameObject.GetComponentInChildren<UIPanel>().gameObject;
        }
        string title = GetItemName(orgInfo)+ string.Format(i18n.GetString(531), payCode);
        ComponentConstant
            .CreateBuyDialog(SceneConstant.CommonController,obj,  
            parentController, title,orgInfo.Currency,suggest,
            new UIEventListener.VoidDelegate(BuyConfirm),new UIEventListener.VoidDelegate(BuyCancel),
            513);
    }
     
    /// <summary>
    /// Failure dialog for money purchases that shows the item name and the payment code; retrying
    /// goes back through BuyConfirm, which calls Pay again.
    /// </summary>
    private static void ShowDialogRMBFailed(int payCode, BuyInfo orgInfo)
     {
         UnityEngine.GameObject obj = null;
         if (parentController != null)
         {
             obj = parentController.gameObject.GetComponentInChildren<UIPanel>().gameObject;
         }
         string title = i18n.GetString(507);
         string content = string.Format(i18n.GetString(508), GetItemName(orgInfo), payCode); 
         ComponentConstant.CreateDialog(SceneConstant.CommonController, obj,  
                                        parentController, title,content,
                                        new UIEventListener.VoidDelegate(BuyConfirm), new UIEventListener.VoidDelegate(BuyCancel));
         
     }
    
    /// <summary>
    /// Single exit for coin spends and, through PayConfirmResult, for money payments. On success
    /// GetItem credits coins or nitro before the callback runs, so the grant happens even when no
    /// success callback is set.
    /// </summary>
    public static void BuyConfirmResult(bool isPaySuccess, int payCode)
    {
        UnityEngine.Debug.Log("!! BuyInfoModel BuyConfirmResult =="+isPaySuccess+"==="+payCode);
        
        if(isPaySuccess)
        {
            string msg = GetItem(buyInfo);
            if(delAfterSuccess != null)
            {
                if (buyInfo.TypeCurrency == TypeInfoData.T_COIN)
                {
                    UMengConstant.OnEvent("Exchange", buyInfo.GID.ToString());
                }
                delAfterSuccess(msg);
            }
        }
        else
        {
            // This code comes from BuyConfirm when the coin subtraction failed.
            if(payCode == -200000000)
            {
                int lackedCoins = buyInfo.Currency - GameSettings.CountCoin;
                shopInfo = ShopInfoManager.GetSuitedShopInfo(ShopInfoManager.ShopType.SHOP_COIN.ToString(), lackedCoins);
                
                // On the first shortfall the player is asked; after a top-up that was not enough,
                // another pack is bought without asking.
                if(lackAgain == false )
                {
                    ShowDialogLackCoinFirst(buyInfoOriginal,shopInfo);
                }
                else
                {
                    BuyLackCurrencyConfirm(null);
                }
                
            }
            else if(payCode == -100000000)
            {
                // This code is treated as a cancel and goes straight to the fail callback, with no
                // dialog.
                BuyCancel(null);
            }
            else
            {
                // The dialog follows the currency of the original item, not of the coin pack that
                // may currently be in buyInfo.
                if(buyInfoOriginal.TypeCurrency == TypeInfoData.T_RMB)
                {
                    ShowDialogRMBFailed(payCode, buyInfoOriginal);
                }
                else
                {
                    ShowDialogLackCoinFailed(payCode,buyInfoOriginal,shopInfo);
                }
            }
        }     
    }
    
    /// <summary>
    /// Callback given to Payment.Pay. The player is offered a pay-way switch instead of the usual
    /// failure handling when all of these hold: it is the first failed payment, Payment allows a
    /// change, the third-party ID is not 1024 and PayWay is 1. FirstPay is set to -1 on both
    /// branches, so the offer appears only while FirstPay is 1.
    /// </summary>
    public static void PayConfirmResult(bool isPaySuccess, int payCode)
    {
        if (GameSettings.FirstPay == 1 
            && Payment.NeedChangePayWay() 
            && Payment.current3rdPayID != 1024 && !isPaySuccess
            && GameSettings.PayWay == 1)
        {
            GameSettings.FirstPay = -1;
            CommonController page = SceneConstant.CommonController;
            string title = i18n.GetString(277);
            string content = i18n.GetString(278);
            
            UnityEngine.GameObject obj = null;
            if (parentController != null)
            {
                obj = parentController.gameObject.GetComponentInChildren<UIPanel>().gameObject;
            }
            
            
            ComponentConstant.CreateDialog(page, obj, parentController, title, content,
                new UIEventListener.VoidDelegate(ChangePayWay), new UIEventListener.VoidDelegate(BuyCancel));

        }
        else
        {
            GameSettings.FirstPay = -1;
            BuyConfirmResult(isPaySuccess,payCode);
        }
    }
    
    /// <summary>
    /// Activates the saved pay plugin and sets PayWay to 0, so the switch offer's PayWay check
    /// fails next time, then pays again for the same buyInfo.
    /// </summary>
    protected static void ChangePayWay(UnityEngine.GameObject obj)
    {
        Payment.SetActivePlugin(ShopInfoManager.savedPayWay);
        GameSettings.PayWay = 0; 
        Pay();
    }
    
    /// <summary>
    /// Reports failure through the current delAfterFail; during a top-up this is the fail callback
    /// handed into the inner Buy.
    /// </summary>
    protected static void BuyCancel(UnityEngine.GameObject button)
    {
        if(delAfterFail != null)
        {
            delAfterFail(null);
        }
    }
    
    /// <summary>
    /// Creates the ObjPay object from its prefab when no object with that tag exists, then starts
    /// payment for buyInfo.Id with PayConfirmResult as the callback.
    /// </summary>
    private static void Pay()
    {
        if (!GameObject.FindGameObjectWithTag("ObjPay"))
        {
           GameObject.Instantiate(UnityEngine.Resources.Load("Prefab/Component/ObjPay")).name =
               "ObjPay";
        }
        
        Payment.Pay(buyInfo.Id, PayConfirmResult);
    }
    
    protected static void BuyLackCurrencyConfirm(UnityEngine.GameObject button)
    {
        UnityEngine.Debug.Log("Change backup");
        // Buys the suggested coin pack as an inner purchase, so the original snapshot stays; its
        // success returns to BuyLackCurrencySuccess rather than to the caller.
        Buy(shopInfo.BuyInfo,parentController,BuyLackCurrencySuccess,delAfterFail,true);
    }
    
    /// <summary>
    /// After a coin pack is credited, checks whether coins now cover the original price. For
    /// example, with a price of 500 and 320 coins, a pack of 200 gives 520 and the item is bought
    /// again. A pack of 100 gives 420, which leads to the lack-again dialog, or on channel 1030 to
    /// a cancel and a toast with the pack's coin count.
    /// </summary>
    protected static void BuyLackCurrencySuccess(string msg)
    {
        NewTitleBarInfoWidget.UpdateDataAfterGetReward();
        if (GameSettings.CountCoin >= buyInfoOriginal.Currency)
        {
            UnityEngine.Debug.Log("BuyLackCurrencySuccess : isEnough");
            lackAgain = false;
            BuyItemEnough(null);
        }
        else
        {
            if (Payment.GetWMChannelID().Equals("1030"))
            {
            	BuyCancel(null);
		        ToastWidget.Toast(string.Format(i18n.GetString(462), shopInfo.BuyInfo.ItemCount));
            }
            else
            {
                lackAgain = true;
                ShowDialogLackCoinAgain(buyInfoOriginal);
            }
        }
    }
    
    protected static void BuyLackCurrencyCancel(UnityEngine.GameObject button)
    {
        BuyCancel(button);
    }
    
    /// <summary>
    /// Buys the original item again with its original callbacks now that coins cover it; as an
    /// inner Buy it skips the pending-payment check.
    /// </summary>
    protected static void BuyItemEnough( UnityEngine.GameObject button)
    {
        UnityEngine.Debug.Log("Buy item enough");
        enoughTime++;
        Buy(buyInfoOriginal,parentController,delAfterSuccessOriginal,delAfterFailOriginal,true);
    }
    
    protected static void ContinueBuyItemConfirm(UnityEngine.GameObject button)
    {
        UnityEngine.Debug.Log("ContinueBuyItemConfirm lack again");
        Buy(buyInfoOriginal,parentController,delAfterSuccessOriginal,delAfterFailOriginal,true);
    }
    
    /// <summary>
    /// Cancelling the lack-again dialog reports failure to the original caller's fail callback.
    /// </summary>
    protected static void ContinueBuyItemCancel(UnityEngine.GameObject button)
    {
        if(delAfterFailOriginal != null)
        {
            delAfterFailOriginal(null);
        }
    }
    
    /// <summary>
    /// Gives a display name only and grants nothing: coin and nitro items show a formatted count,
    /// anything else its Name.
    /// </summary>
    public static string GetItemName(BuyInfo info)
    {
        UnityEngine.Debug.Log("Get item");
        string itemGot = string.Empty;
        
        switch(info.TypeItem)
        {
            case TypeInfoData.T_COIN:
                itemGot = string.Format(i18n.GetString(459), info.ItemCount); 
                break;
            case TypeInfoData.T_N2O:
                itemGot = string.Format(i18n.GetString(463), info.ItemCount);
                break;
            default:
                itemGot = info.Name;
                break;
        }
        
        return itemGot;
    }

    /// <summary>
    /// Credits coin and nitro items to GameSettings and returns a matching message; other item
    /// types are not credited here and return their Desc.
    /// </summary>
    public static string GetItem(BuyInfo info)
    {
         UnityEngine.Debug.Log("Get item");
        string itemGot = string.Empty;
        
        switch(info.TypeItem)
        {
            case TypeInfoData.T_COIN:
                GameSettings.AddCountCoin(info.ItemCount);
                itemGot = string.Format(i18n.GetString(462), info.ItemCount); 
                break;
            case TypeInfoData.T_N2O:
                GameSettings.AddCountN2O(info.ItemCount);
                itemGot = string.Format(i18n.GetString(466), info.ItemCount);
                break;
            default:
                itemGot = info.Desc;
                break;
        }   
                
        return itemGot;
    }

    /// <summary>
    /// During a top-up this returns the coin pack being bought, not the original item.
    /// </summary>
    public static BuyInfo getCurrentPayInfo()
    {
        return buyInfo;
    }
}
