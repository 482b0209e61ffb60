/*
 * Buys the gift shown in GiftDialogView. On the success callback it plays a sound, marks the gift
 * got, credits its coin and N2O amounts, toasts a localized hint, notifies the optional handler
 * and removes the dialog.
 */
using Pain;
using System.Collections.Generic;
using UnityEngine;

public class GiftDialogController : AbstractController
{
    private GiftDialogView dialogView;
    private UIEventListener.VoidDelegate onGiftGot;
    public GiftDialogController()
    {
    }
    private void Awake()
    {
        this.dialogView = base.GetComponent<GiftDialogView>();
        this.dialogView.btnConfirm.SetDelegate(new UIEventListener.VoidDelegate(this.BuyGiftConfirm));
    }
    private void BuyGiftConfirm(GameObject go)
    {
        ShopInfo current = this.dialogView.CurrentGiftInfo;
        // GetGift is passed as the success callback; nothing is credited until Buy calls it.
        BuyInfoModel.Buy(current.BuyInfo, this, new Constant.VoidStringDelegate(this.GetGift), null, false);
    }
    public void GetGift(string msg)
    {

        ShopInfo current = this.dialogView.CurrentGiftInfo;
        AudioUtil.PlaySoundEffect(this.dialogView.soundObtain);
        current.IsGot = true;
        GameSettings.AddCountCoin(current.GoodAmountOrId);
        GameSettings.AddCountN2O(current.GoodAmountOrId2);
        // The incoming msg is discarded and replaced by the hint, with the coin amount as {0} and
        // the N2O amount as {1}.
        msg = string.Format(i18n.GetString(current.HintId), current.GoodAmountOrId, current.GoodAmountOrId2);
        ToastWidget.Toast(this.dialogView.GetParentPanel(), msg);
        if (this.onGiftGot != null)
        {
            this.onGiftGot(null);
        }
        this.Remove();

    }
    public override void Back(GameObject button)
    {
        this.Remove();
    }
    /// <summary>
    /// Must be set before the purchase completes; the handler is called once, with null.
    /// </summary>
    public void SetOnGiftGotHandler(UIEventListener.VoidDelegate onGot)
    {
        this.onGiftGot = onGot;
    }
}
