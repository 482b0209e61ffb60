/*
 * Runs the big gift dialog. The confirm button starts a purchase through BuyInfoModel, passing
 * GetGift as the callback. GetGift then grants the gift, tells an optional listener and removes
 * the dialog. Both steps read CurrentGiftInfo, so the view must have been initialised with a gift
 * first.
 */
using UnityEngine;

public class BigGiftDialogController : AbstractController {
	
	private BigGiftDialogView dialogView;
	
	private UIEventListener.VoidDelegate onGiftGot;

	private void Awake()
	{
		dialogView = GetComponent<BigGiftDialogView>();
		dialogView.btnConfirm.SetDelegate(BuyGiftConfirm);
	}

	private void BuyGiftConfirm(GameObject go)
	{	
		Debug.Log("!! BuyGiftConfirm =======");
		// Buy receives GetGift as its callback, and the message it supplies is what GetGift gets
		// as msg.
		BuyInfoModel.Buy(dialogView.CurrentGiftInfo.BuyInfo, this, GetGift, null, false);
	}

	public void GetGift(string msg)
	{
		ShopInfo giftInfo = dialogView.CurrentGiftInfo;
		AudioUtil.PlaySoundEffect(dialogView.soundObtain);

		giftInfo.IsGot = true;

		GameSettings.AddCountN2O(1000);
		
		CarInfo shopCar = CarInfoManager.GetCarInfoById(giftInfo.GoodAmountOrId);
		shopCar.UnlockCarImmediately(null);

		CarInfo shopCar2 = CarInfoManager.GetCarInfoById(giftInfo.GoodAmountOrId2);
		shopCar2.UnlockCarImmediately(null);

		CarInfo shopCar3 = CarInfoManager.GetCarInfoById(giftInfo.GoodAmountOrId3);
		shopCar3.UnlockCarImmediately(null);

		// The incoming msg is overwritten, so the toast always shows the gift's HintId text.
		msg = i18n.GetString(giftInfo.HintId);
		ToastWidget.Toast(dialogView.GetParentPanel(),msg);

		if(onGiftGot != null)
		{
			onGiftGot(null);
		}

		Remove();
    }

    public override void Back (GameObject button)
    {
		Remove();
    }

	public void SetOnGiftGotHandler(UIEventListener.VoidDelegate onGot)
	{
		onGiftGot = onGot;
	}
}
