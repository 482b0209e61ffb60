/*
 * Fills a discounted gift-pack dialog from ShopInfoData by shop id, pricing its coin and N2O
 * contents and its old and new prices. Prices come from store products when the pay way matches
 * and the pay codes resolve, and from local shop data otherwise. It keeps the gift entry and
 * parent panel so the controller can buy, credit and toast from them.
 */
using Pain;
using UnityEngine;

public class GiftDialogView : AbstractView
{
    private CommonController commonController;
    public LabelButtonWidget btnCancel;
    public LabelButtonWidget btnConfirm;
    public UILabel labelTitle;
    public UILabel labelDescription;
    public UILabel labelDiscount;
    public UILabel labelCoin;
    public UILabel labelN2O;
    public UILabel labelPriceOld;
    public UILabel labelPriceNow;
    public AudioClip soundObtain;
    private ShopInfo mGiftInfo;
    private GameObject parentPanel;
    public GiftDialogView()
    {
    }
    public void InitDialog(int shopInfoID, UIEventListener.VoidDelegate delClose, GameObject parentPanel)
    {
        // Cancel is bound directly to the caller's delegate; the controller binds confirm.
        this.btnCancel.SetDelegate(delClose);
        this.mGiftInfo = ShopInfoData.datas[shopInfoID];
        this.parentPanel = parentPanel;
        int payPoint = PaymentSettings.GetPayPointFromBuyID(shopInfoID);
        // Pay points 0 and 4 are looked up to price a single coin and a single N2O unit from the
        // store.
        int coinPayPoint = 0;
        int n2oPayPoint = 4;
        ProductInfo product = null;
        ProductInfo coinProduct = null;
        ProductInfo n2oProduct = null;
        if (payPoint != -1 && Payment.CurrentPayWay == 524288)
        {
            PayAnd_Intouch payPlugin = (PayAnd_Intouch) Payment.PayPlugin;
            string payCode = payPlugin.GetPayCode(payPoint);
            string coinPayCode = payPlugin.GetPayCode(coinPayPoint);
            string n2oPayCode = payPlugin.GetPayCode(n2oPayPoint);
            // The coin and N2O products are fetched only along with the gift's own product, so the
            // store branch below assumes both lookups succeeded.
            if (!payCode.Equals("0000"))
            {
                product = ProductInfoManager.GetInstance().GetProduct(payCode);
                coinProduct = ProductInfoManager.GetInstance().GetProduct(coinPayCode);
                n2oProduct = ProductInfoManager.GetInstance().GetProduct(n2oPayCode);
            }
        }

        if (product == null)
        {
            this.labelTitle.text = i18n.GetString(this.mGiftInfo.GoodNameId);
            this.labelDescription.text = i18n.GetString(this.mGiftInfo.DescId);
            // The description stays visible only in Chinese.
            if (i18n.CurrentLanguage != (int)i18n.LanguageEnum.Chinese)
            {
                this.labelDescription.gameObject.SetActive(false);
            }
            // Shop id 0x49 gets a different cancel label from every other gift.
            if (this.mGiftInfo.Id == 0x49)
            {
                this.btnCancel.SetLabel(4);
            }
            else
            {
                this.btnCancel.SetLabel(0x20c);
            }
            this.btnConfirm.SetLabel(0x20b);
            // Entries 0 and 3 are the reference packs: 600 hundredths for 1000 coins gives 0.006
            // per coin, so a gift of 5000 coins is valued at 30.
            float coinUnitPrice = (ShopInfoData.datas[0].PharseCurrency / 100f) / ShopInfoData.datas[0].GoodAmountOrId;
            float n2oUnitPrice = (ShopInfoData.datas[3].PharseCurrency / 100f) / ShopInfoData.datas[3].GoodAmountOrId;
            this.labelCoin.text = string.Format(i18n.GetString(0x208), this.mGiftInfo.GoodAmountOrId, coinUnitPrice * this.mGiftInfo.GoodAmountOrId);
            this.labelN2O.text = string.Format(i18n.GetString(0x208), this.mGiftInfo.GoodAmountOrId2, n2oUnitPrice * this.mGiftInfo.GoodAmountOrId2);
            // Discount is in tenths: 7 gives 100 - 70, shown as "30% off".
            this.labelDiscount.text = string.Format("{0}% off", 100f - (this.mGiftInfo.Discount * 10f));
            // Old price undoes the discount in hundredths: PharseCurrency 700 with Discount 7
            // gives 700 / 7 / 10 = "$10", against a current price of 7.
            this.labelPriceOld.text = string.Format("${0}", (this.mGiftInfo.PharseCurrency / this.mGiftInfo.Discount) / 10f);
            if (Payment.CurrentPayWay == 524288)
            {
                this.labelPriceNow.text = string.Format("${0}", "USD " + (this.mGiftInfo.PharseCurrency / 100f));
            }
            else
            {
                this.labelPriceNow.text = string.Format("${0}", this.mGiftInfo.PharseCurrency / 100f);
            }
        }
        else
        {
            this.labelTitle.text = product.Title;
            this.labelDescription.text = product.Description;
            if (i18n.CurrentLanguage != (int)i18n.LanguageEnum.Chinese)
            {
                this.labelDescription.gameObject.SetActive(false);
            }
            if (this.mGiftInfo.Id == 0x49)
            {
                this.btnCancel.SetLabel(4);
            }
            else
            {
                this.btnCancel.SetLabel(0x20c);
            }
            this.btnConfirm.SetLabel(0x20b);
            float coinUnitPrice = ((float) coinProduct.PriceAmount) / ShopInfoData.datas[0].GoodAmountOrId;
            float n2oUnitPrice = ((float) n2oProduct.PriceAmount) / ShopInfoData.datas[3].GoodAmountOrId;
            this.labelCoin.text = string.Format(i18n.GetString(0x208), this.mGiftInfo.GoodAmountOrId, coinUnitPrice * this.mGiftInfo.GoodAmountOrId);
            this.labelN2O.text = string.Format(i18n.GetString(0x208), this.mGiftInfo.GoodAmountOrId2, n2oUnitPrice * this.mGiftInfo.GoodAmountOrId2);
            this.labelDiscount.text = string.Format(i18n.GetString(0x14f), this.mGiftInfo.Discount);
            // Same idea in store units: PriceAmount 7 with Discount 7 gives 7 / 7 * 10 = 10.
            this.labelPriceOld.text = string.Format("${0}", (product.PriceAmount / this.mGiftInfo.Discount) * 10.0);
            this.labelPriceNow.text = string.Format("${0}", product.PriceWord);
        }
    }
    /// <summary>
    /// Read by the controller to buy the gift and credit its amounts; null until InitDialog runs.
    /// </summary>
    public ShopInfo CurrentGiftInfo
    {
        get
        {
            return this.mGiftInfo;
        }
    }
    public GameObject GetParentPanel()
    {
        return this.parentPanel;
    }
}
