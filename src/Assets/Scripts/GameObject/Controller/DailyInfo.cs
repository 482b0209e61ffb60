/*
 * Describes one daily sign-in reward: a TypeInfo plus an amount or item id, with its hint text and
 * icon. Obtain scales amounts by the current wealth level's multiplier and credits coins or N2O,
 * or unlocks a car. It returns the toast's float, which the sign-in screen uses as its close
 * delay.
 */
using UnityEngine;

public class DailyInfo
{
	private int mId;

	private int mGID;

	private TypeInfo mGoodType;

	private int mGoodIdOrCount;

	public DailyInfo(int id, int gid, string img, int goodType, int goodIdOrCount)
	{
		mId = id;
		mGID = gid;

		// goodType is an index into TypeInfoData.datas; the img argument is not kept.
		mGoodType = TypeInfoData.datas[goodType];
		mGoodIdOrCount = goodIdOrCount;
	}

	public int Id {
		get {
			return mId;
		}
	}
	
	public int GID {
		get {
			return mGID;
		}
	}

	public TypeInfo AwardType {
		get {
			return mGoodType;
		}
	}

	public string AwardHint {
		get {
			int index = WealthManager.GetWealthLevel();
			float multiples = WealthLevelData.datas[index].multiples; 
			// The scaled value is truncated to int: 1000 with multiples 1.5 gives 1500.
			int count = (int)(mGoodIdOrCount * multiples);
			if (mGoodType.Id == 1) {
				return string.Format(i18n.GetString(459), count);
			} else if (mGoodType.Id == 3) {
				return string.Format(i18n.GetString(463), count);
			}
			return string.Empty;
		}
	}

	public int AwardCountOrId {
		get {
			return mGoodIdOrCount;
		}
	}

	public string AwardImg {
		get {
			switch (AwardType.Id) {
				case 1 : {
					return "IconCoin";
				}
				case 3 : {
					return "IconN2O";
				}
				case 2 : {
					return string.Empty;
				}
				default:
					return string.Empty;
			}
		}
	}

	public float Obtain()
	{
		int index = WealthManager.GetWealthLevel();
		float multiples = WealthLevelData.datas[index].multiples; 
		int count = (int)(AwardCountOrId * multiples);
		switch (AwardType.Id) {
			case 1 : {
				GameSettings.AddCountCoin(count);
				break;
			}
			case 3 : {
				GameSettings.AddCountN2O(count);
				break;
			}
			case 2 : {
				// A car reward uses the stored value unscaled, as the car id.
				CarInfo carinfo = CarInfoManager.GetCarInfoById(AwardCountOrId);
				carinfo.UnlockCarImmediately(null);
				break;
			}
		}
		return ToastWidget.Toast(AwardHint);
	}
}
