/*
 * Every three seconds from Start, reports the current car as bought when it is unlocked. It
 * reports all paints as unlocked when no entry in PaintInfoData is locked. Both success calls
 * repeat on each tick while their condition holds.
 */
using UnityEngine ;


public class RefreshCarAndPaint : MonoBehaviour
{
	public CarView carView ;
	public CarController carController ;

	void Start ()
	{
		InvokeRepeating("updateCarAndPaint", 0f, 3f) ;
	}

	void updateCarAndPaint()
	{
		CarInfo info = CarInfoManager.GetCurrentCarInfo();
		if (info != null && !info.IsLocked)
		{
			carController.BuyCarSuccess(null) ;
		}

		bool bFound = false ;

		for (int i=0; i<PaintInfoData.datas.Length; ++i)
		{
			for (int j=0; j<PaintInfoData.datas[i].Length; ++j)
			{
				if (PaintInfoData.datas[i][j].IsLocked)
				{
					bFound = true ;
					break ;
				}
			}
		}
		
		if (!bFound)
		{
			carView.UnlockAllPaintSuccess(null) ;
		}
	}
}
