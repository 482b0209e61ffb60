/*
 * Every three seconds, once GameSettings is loaded, writes the coin and N2O counts into whichever
 * labels are assigned, using one shared format string. It hides the gift object when shop entry 73
 * is already got or has no RMB pay point; nothing here shows it again.
 */
using UnityEngine ;
using System ;

public class RefreshCoinN2o : MonoBehaviour
{
	public UILabel coinLabel ;
	public UILabel n2oLabel ;
	public GameObject objGift ;
	public string stringFromat ;

	void Start ()
	{
		InvokeRepeating("updateCoinN2o", 0f, 3f) ;
	}

	void updateCoinN2o()
	{
		if (!GameSettings.isLoaded)
		{
			return ;
		}

		if (coinLabel != null)
		{
			coinLabel.text = String.Format(stringFromat, GameSettings.CountCoin) ;
		}

		if (n2oLabel != null)
		{
			n2oLabel.text = String.Format(stringFromat, GameSettings.CountN2O) ;
		}

		if (objGift != null)
		{
			ShopInfo shopInfo = ShopInfoData.datas [73] ;
			if (shopInfo.IsGot || !Payment.HasRMBPayPoint(shopInfo.Id))
			{
				objGift.SetActive(false);
			}
		}
	}
}
